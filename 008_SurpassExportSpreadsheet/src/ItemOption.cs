/*
 * One answer option: its label, whether it is correct or exclusive, its rationale, assistive media
 * and answer-column content, which is empty by default.
 */
namespace Surpass.Export.Spreadsheet;

public record ItemOption
{
    public long Id { get; init; }

    public string Label { get; init; } = string.Empty;

    public bool Correct { get; init; }

    public bool ExclusiveOption { get; init; }

    public string? RationaleText { get; init; }

    public AssistiveMedia? AssistiveMedia { get; init; }

    public IEnumerable<MultimediaComponent> AnswerColumns { get; init; } = Array.Empty<MultimediaComponent>();
}
