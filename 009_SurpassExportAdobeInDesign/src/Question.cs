namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// An item that asks the candidate for an answer.
/// </summary>
public abstract record Question : Item
{
	public ItemPurpose ItemPurpose { get; init; }
	public int Mark { get; init; }
	public MarkingType MarkingType { get; init; }
	public int? MarkingSchemeFileId { get; init; }
	public bool IsSurvey { get; init; }
	public AssistiveMedia? AssistiveMedia { get; init; }
}
