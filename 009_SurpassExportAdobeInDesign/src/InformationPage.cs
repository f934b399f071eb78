using System.Text;

namespace Surpass.Export.AdobeInDesign;
/// <summary>
/// Page containing a standalone image or video
/// </summary>
public record InformationPage : BasicPage
{
	/// <summary>
	/// Adds no members; its text shows only those printed by BasicPage.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}
}
