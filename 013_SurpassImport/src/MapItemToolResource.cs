/*
 * Maps an item tool to the API tool resource by its type, copying the tool's label into the
 * matching settings object. ItemResourceBuilder calls it once for each tool on an item, and each
 * call allocates a new resource.
 */
using SurpassApiSdk.DataContracts.Tools;
using SurpassApiSdk.DataContracts.Tools.Calculator;
using SurpassApiSdk.DataContracts.Tools.Caliper;
using SurpassApiSdk.DataContracts.Tools.Notepad;
using SurpassApiSdk.DataContracts.Tools.Protractor;

namespace Surpass.Import;

internal static class MapItemToolResource
{
    public static ItemToolResource From(ItemTool source)
    {
        // Both calculator types share the Calculator name and differ only in Mode, while notepad,
        // caliper and protractor carry just the label. Any other ToolType throws
        // NotImplementedException, which stops the whole item from being built.
        return source.Type switch
        {
            ToolType.BasicCalculator => new ItemToolResource
            {
                Name = ItemToolType.Calculator,
                Settings = new CalculatorToolSettings
                {
                    Label = source.Label,
                    Mode = CalculatorMode.Basic,
                },
            },
            ToolType.ScientificCalculator => new ItemToolResource
            {
                Name = ItemToolType.Calculator,
                Settings = new CalculatorToolSettings
                {
                    Label = source.Label,
                    Mode = CalculatorMode.Scientific,
                },
            },
            ToolType.Notepad => new ItemToolResource
            {
                Name = ItemToolType.Notepad,
                Settings = new NotepadToolSettings
                {
                    Label = source.Label,
                },
            },
            ToolType.Caliper => new ItemToolResource
            {
                Name = ItemToolType.Caliper,
                Settings = new CaliperToolSettings
                {
                    Label = source.Label,
                },
            },
            ToolType.Protractor => new ItemToolResource
            {
                Name = ItemToolType.Protractor,
                Settings = new ProtractorToolSettings
                {
                    Label = source.Label,
                },
            },
            _ => throw new NotImplementedException(),
        };
    }
}
