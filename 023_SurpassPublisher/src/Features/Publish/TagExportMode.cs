/*
 * Whether published output keeps all tags, a customised set, or none.
 */
using System.ComponentModel;

namespace Surpass.Publisher.Features.Publish;

public enum TagExportMode
{
	[Description("Include All Tags")]
	IncludeAll,

	[Description("Customise Tags")]
	Customise,

	[Description("Omit All Tags")]
	OmitAll
}
