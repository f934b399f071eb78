/*
 * Converts an SDK tool resource into an ItemTool made of a type code and a label. Caliper, notepad
 * and protractor settings, and basic or scientific calculator settings, get fixed type codes and
 * their typed Label. Any other settings, including other calculator modes, fall back to the
 * resource's Name and a label read by reflection. Reflected Label properties are cached per tool
 * type in a static dictionary shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SurpassApiSdk.DataContracts.Tools;
using SurpassApiSdk.DataContracts.Tools.Calculator;
using SurpassApiSdk.DataContracts.Tools.Caliper;
using SurpassApiSdk.DataContracts.Tools.Notepad;
using SurpassApiSdk.DataContracts.Tools.Protractor;

namespace Surpass.Export.SyreRia;

internal class MapItemTool
{
    public static ItemTool FromResource(ItemToolResource resource)
    {
        return resource.Settings switch
        {
            // NOTE: Hard code TypeCode based on the settings class to allow use of tool specific parameters
            //       Else default to generic nor custom tool name
            CaliperToolSettings settings => new ItemTool("Caliper", settings.Label),
            NotepadToolSettings settings => new ItemTool("Notepad", settings.Label),
            ProtractorToolSettings settings => new ItemTool("Protractor", settings.Label),
            CalculatorToolSettings settings => settings.Mode switch
            {
                CalculatorMode.Basic => new ItemTool("BasicCalculator", settings.Label),
                CalculatorMode.Scientific => new ItemTool("ScientificCalculator", settings.Label),
                _ => new ItemTool(resource.Name.ToString(), GetToolLabel(resource))
            },
            _ => new ItemTool(resource.Name.ToString(), GetToolLabel(resource))
        };
    }

    private static string GetToolLabel(ItemToolResource resource)
    {
        if (!_cachedLabelProperties.TryGetValue(resource.Name, out var labelProperty))
        {
            // The property comes from the runtime settings type but is cached under the tool name,
            // so the cache relies on one settings class per tool name.
            labelProperty = resource.Settings.GetType().GetProperty("Label");
            if (labelProperty == null)
            {
                return string.Empty;
            }
            _cachedLabelProperties[resource.Name] = labelProperty;
        }

        try
        {
            // If Label holds a value that is not a string, or its getter throws, the label is an
            // empty string and the export carries on.
            return labelProperty.GetValue(resource.Settings) as string ?? string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }

    private static readonly Dictionary<ItemToolType, PropertyInfo> _cachedLabelProperties = new();
}
