/*
 * Result of an update check: whether a newer version exists and its version string; Empty means no
 * update and an empty version.
 */
namespace Surpass.Publisher.Features.AutoUpdate;

public record AvailableVersion(bool IsNewVersionAvailable, string Version)
{
	public static readonly AvailableVersion Empty = new(false, string.Empty);
}
