/*
 * A tag value of a subject, identified only by its id.
 */
namespace Surpass.Export.Spreadsheet;

public record SubjectItemTagValue
{
    public long Id { get; init; }
}
