using System.Text;

namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Page containing an essay or summary that ties the subject matter together
/// </summary>
public record FinishPage : BasicPage, IHasAdditionalInfo
{
	public string AdditionalHtmlText { get; set; } = string.Empty;
	public string AdditionalMathMl { get; set; } = string.Empty;

	protected override bool PrintMembers(StringBuilder builder)
	{
		// The separator is written only when the base printed members, so output never starts with
		// a comma.
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}

		builder.Append("AdditionalHtmlText = ");
		builder.Append((object?)AdditionalHtmlText);
		builder.Append(", AdditionalMathMl = ");
		builder.Append((object?)AdditionalMathMl);
		return true;
	}
}
