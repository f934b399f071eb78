/*
 * Checks that a media assets path is relative and free of forbidden characters, otherwise throwing
 * a Validation AppException.
 */
namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public static class RelativePathValidator
{
	private static readonly char[] forbiddenSymbols = [':', '*', '?', '<', '>', '|'];

	public static void Validate(string path)
	{
		// A single leading separator is dropped, so "/media" passes while "//server" is still
		// rooted and fails.
		if (path.StartsWith('/') || path.StartsWith('\\'))
		{
			path = path[1..];
		}

		if (Path.IsPathRooted(path) || path.IndexOfAny(forbiddenSymbols) != -1)
		{
			throw new AppException(AppErrorCode.Validation, "Media Deployer assets path is invalid");
		}
	}
}
