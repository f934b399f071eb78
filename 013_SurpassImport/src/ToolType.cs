namespace Surpass.Import;

/// <summary>
/// The tools a "tool_..." column can add to an item.
/// </summary>
public enum ToolType
{
    BasicCalculator,
    ScientificCalculator,
    Notepad,
    Caliper,
    Protractor
}
