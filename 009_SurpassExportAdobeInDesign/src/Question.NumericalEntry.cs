using System.Text;

namespace Surpass.Export.AdobeInDesign;
/// <summary>
/// Answer is a whole, natural number
/// </summary>
public record NumericalEntryQuestion : Question
{
	/// <summary>
	/// Adds nothing to print beyond the members Question writes.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}
}
