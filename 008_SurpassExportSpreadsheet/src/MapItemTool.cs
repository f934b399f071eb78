/*
 * Maps an item tool resource to a tool name and label for export. Caliper, notepad and protractor
 * settings, and calculators in Basic or Scientific mode, get fixed names and their typed Label.
 * Any other settings fall back to the resource's Name enum text and a Label read by reflection.
 * The reflected property is cached per tool name in a static dictionary that all calls share.
 */
using System.Collections.Generic;
using System.Reflection;
using SurpassApiSdk.DataContracts.Tools;
using SurpassApiSdk.DataContracts.Tools.Caliper;
using SurpassApiSdk.DataContracts.Tools.Calculator;
using SurpassApiSdk.DataContracts.Tools.Notepad;
using SurpassApiSdk.DataContracts.Tools.Protractor;

namespace Surpass.Export.Spreadsheet;

internal static class MapItemTool
{
    /// <summary>
    /// Only properties that were found are stored, so a settings type without Label is reflected
    /// again on every call.
    /// </summary>
    private static readonly Dictionary<
        ItemToolType,
        PropertyInfo?
    > _cachedLabelProperties = new();
    
    public static ItemTool FromResource(ItemToolResource resource) =>
        resource.Settings switch
        {
            CaliperToolSettings caliper => new ItemTool("Caliper", caliper.Label),
            NotepadToolSettings notepad => new ItemTool("Notepad", notepad.Label),
            ProtractorToolSettings protractor => new ItemTool("Protractor", protractor.Label),
            CalculatorToolSettings { Mode: CalculatorMode.Basic } calc => new ItemTool(
                "BasicCalculator",
                calc.Label
            ),
            CalculatorToolSettings { Mode: CalculatorMode.Scientific } calc => new ItemTool(
                "ScientificCalculator",
                calc.Label
            ),
            _ => new ItemTool(resource.Name.ToString(), GetToolLabel(resource)),
        };

    private static string GetToolLabel(ItemToolResource resource)
    {
        if (!_cachedLabelProperties.TryGetValue(resource.Name, out var labelProperty))
        {
            // Looks up a public property named Label on the runtime settings type, not the
            // declared one.
            labelProperty = resource.Settings.GetType().GetProperty("Label");

            // Nothing is cached here, and the tool exports with an empty label.
            if (labelProperty == null)
                return string.Empty;

            _cachedLabelProperties[resource.Name] = labelProperty;
        }

        try
        {
            // A null or non-string value also gives an empty label.
            return labelProperty.GetValue(resource.Settings) as string ?? string.Empty;
        }
        catch
        {
            // Any exception thrown while reading the property is turned into an empty label.
            return string.Empty;
        }
    }
}
