/*
 * An introduction page record that carries extra HTML text and MathML next to the BasicPage
 * content, with both strings starting empty rather than null.
 */
using System.Text;

namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Page containing briefly describing and defining the subject matter
/// </summary>
public record IntroductionPage : BasicPage, IHasAdditionalInfo
{
	public string AdditionalHtmlText { get; set; } = string.Empty;
	public string AdditionalMathMl { get; set; } = string.Empty;

	/// <summary>
	/// Appends the two extra fields after the base output. The comma is added only when the base
	/// reports that it wrote members, so the text never starts with a stray separator.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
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
