/*
 * The subject of an item: its id, its name and the reference written to the Subject Ref column.
 */
namespace Surpass.Export.Spreadsheet;

public record Subject
{
    public long Id { get; init; }

    public string Name { get; init; } = string.Empty;

    public string Reference { get; init; } = string.Empty;
}
