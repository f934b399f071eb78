using System.Text;

namespace Surpass.Export.AdobeInDesign;
/// <summary>
/// Question with two choices
/// </summary>
public record EitherOrQuestion : OptionsChoiceQuestion
{
	/// <summary>
	/// Prints only members inherited from OptionsChoiceQuestion; adds none.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}
}
