namespace Surpass.Export.Spreadsheet;

/// <summary>
/// A scored or survey question. The question-level fields are set after the shared item fields
/// have been mapped, so they are settable.
/// </summary>
public abstract record Question : Item
{
    public ItemPurpose ItemPurpose { get; set; }

    public int Mark { get; set; }

    public MarkingType MarkingType { get; set; }

    public int? MarkingSchemeFileId { get; set; }

    public bool IsSurvey { get; set; }

    public ItemFeedback? GeneralFeedback { get; set; }

    public ItemFeedback? CorrectFeedback { get; set; }

    public ItemFeedback? IncorrectFeedback { get; set; }

    public AssistiveMedia? AssistiveMedia { get; set; }
}
