/*
 * Publish output formats; both SyreRia QTI values share one Description label, so only the enum
 * value tells items from adaptive test.
 */
using System.ComponentModel;

namespace Surpass.Publisher.Features.Publish;

public enum PublishFormat
{
	[Description("SyreRia QTI")]
	SyreRiaQtiItems,

	[Description("SyreRia QTI")]
	SyreRiaQtiAdaptiveTest,
	
	[Description("Spreadsheet")]
	Spreadsheet,

	[Description("Adobe InDesign")]
	AdobeInDesign
}
