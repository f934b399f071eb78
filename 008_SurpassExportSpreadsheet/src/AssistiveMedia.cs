/*
 * Assistive media of an item, known here only by its id.
 */
namespace Surpass.Export.Spreadsheet;

public record AssistiveMedia
{
    public long Id { get; init; }
}
