/*
 * ItemSet is an Item that also holds the list of items belonging to it, and that list starts
 * empty.
 */
using System.Text;

namespace Surpass.Export.AdobeInDesign;

public record ItemSet : Item
{
	public List<Item> Items { get; init; } = [];

	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}

		builder.Append("Items = ");
		builder.Append((object?)Items);
		return true;
	}
}
