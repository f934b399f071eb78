/*
 * Identifies the subject that imported items go into, by id, reference and name.
 */
namespace Surpass.Publisher.Features.SpreadsheetImport;

public record Subject
{
    public long Id { get; init; }
    public string Reference { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
}
