namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Question answered by choosing among options
/// </summary>
public abstract record OptionsChoiceQuestion : Question
{
	public bool? Randomise { get; init; }
	public IEnumerable<ItemOption> Options { get; init; } = [];
	public AnswerWidthRatio? AnswerWidthRatio { get; init; }
}
