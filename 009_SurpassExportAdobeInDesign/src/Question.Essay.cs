using System.Text;

namespace Surpass.Export.AdobeInDesign;
/// <summary>
/// Essay question without preset answers
/// </summary>
public record EssayQuestion : Question
{
	/// <summary>
	/// No own members; output matches what Question prints.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}
}
