/*
 * Target edition for publishing, desktop or browser, each with a Description label.
 */
using System.ComponentModel;

namespace Surpass.Publisher.Features.Publish;

public enum TargetPlatform
{
	[Description("Desktop edition")]
	Desktop,

	[Description("Browser edition")]
	Browser
}
