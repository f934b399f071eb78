/*
 * Ways to identify published items, each value with a Description label.
 */
using System.ComponentModel;

namespace Surpass.Publisher.Features.Publish;

public enum ItemIdentifierType
{
	[Description("Item ID")]
	Id,

	[Description("Item Name")]
	Name,

	[Description("Item Name & Item ID")]
	Composite
}
