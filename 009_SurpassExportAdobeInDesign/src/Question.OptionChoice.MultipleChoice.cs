/*
 * MultipleChoiceQuestion adds two things to the options-choice question: an HTML table rendering
 * of the options and a flag that says whether to label them.
 */
using System.Text;

namespace Surpass.Export.AdobeInDesign;
/// <summary>
/// Question with more than two options
/// </summary>
public record MultipleChoiceQuestion : OptionsChoiceQuestion
{
	public string TableOptionsHtml { get; init; }
	public bool AddLabelsToOptions { get; init; }

	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}

		// The comma before this field depends on the base having printed members, which keeps the
		// separators correct.
		builder.Append("TableOptionsHtml = ");
		builder.Append((object?)TableOptionsHtml);
		builder.Append(", AddLabelsToOptions = ");
		builder.Append(AddLabelsToOptions.ToString());
		return true;
	}
}
