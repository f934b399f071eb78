/*
 * Maps an item tool to a name and label. Known settings types get fixed names, with calculators
 * split by mode, and any other tool uses its Name enum text and a Label property read by
 * reflection. Reflected properties are cached per tool name in a static dictionary that persists
 * across calls.
 */
using SurpassApiSdk.DataContracts.Tools;
using SurpassApiSdk.DataContracts.Tools.Caliper;
using SurpassApiSdk.DataContracts.Tools.Notepad;
using SurpassApiSdk.DataContracts.Tools.Protractor;
using SurpassApiSdk.DataContracts.Tools.Calculator;
using System.Reflection;

namespace Surpass.ItemPorting;

internal class MapItemTool
{
    /// <summary>
    /// Keyed by tool name rather than settings type, so the first settings type seen for a name
    /// decides which property is cached.
    /// </summary>
    private static readonly Dictionary<ItemToolType, PropertyInfo> _cachedLabelProperties = new();

    public static ItemTool FromResource(ItemToolResource resource)
    {
        return resource.Settings switch
        {
            CaliperToolSettings caliper => new ItemTool("Caliper", caliper.Label),
            NotepadToolSettings notepad => new ItemTool("Notepad", notepad.Label),
            ProtractorToolSettings protractor => new ItemTool("Protractor", protractor.Label),
            CalculatorToolSettings { Mode: CalculatorMode.Basic } calc => new ItemTool("BasicCalculator", calc.Label),
            CalculatorToolSettings { Mode: CalculatorMode.Scientific } calc => new ItemTool("ScientificCalculator", calc.Label),
            _ => new ItemTool(resource.Name.ToString(), GetToolLabel(resource))
        };
    }
    
    private static string GetToolLabel(ItemToolResource resource)
    {
        if (!_cachedLabelProperties.TryGetValue(resource.Name, out var labelProperty))
        {
            // GetProperty finds only a public instance property named Label. Tools without one
            // repeat this lookup on every call.
            labelProperty = resource.Settings.GetType().GetProperty("Label");
            if (labelProperty == null)
            {
                // Don't cache null results
                return string.Empty;
            }
            
            // Only cache valid properties
            _cachedLabelProperties[resource.Name] = labelProperty;
        }

        // A getter that throws, or one that returns a value that is not a string, gives an empty
        // label.
        try
        {
            return labelProperty.GetValue(resource.Settings) as string ?? string.Empty;
        }
        catch
        {
            // Don't cache failed property access attempts
            return string.Empty;
        }
    }
}
