namespace Surpass.Import;

/// <summary>
/// A tool given to an item, with the label read from its column.
/// </summary>
public record ItemTool(ToolType Type, string Label);
