namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Question with more than one correct option
/// </summary>
public record MultipleResponseQuestion : OptionsChoiceQuestion
{
	public string TableOptionsHtml { get; init; }
	public bool AddLabelsToOptions { get; init; }
	public bool PartialMarks { get; init; }
	public int? MaxSelections { get; init; }
	public bool ExclusiveOptionEnabled { get; init; }
}
