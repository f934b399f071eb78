namespace Surpass.Export.Spreadsheet;

/// <summary>
/// A tool offered with an item, such as a calculator, by its type name and label.
/// </summary>
public record ItemTool(string Type, string Label);
