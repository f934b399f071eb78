/*
 * Checks the Media Deployer assets path and throws AppException if it is rooted or contains a
 * forbidden character.
 */
using System.IO;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public static class RelativePathValidator
{
  private static readonly char[] forbiddenSymbols = [ ':', '*', '?', '<', '>', '|' ];

  public static void Validate(string path)
  {
    // One leading slash or backslash is dropped, so "/media" is checked as "media". "//media"
    // still leaves "/media", which is rooted and rejected.
    if (path.StartsWith('/') || path.StartsWith('\\'))
    {
      path = path[1..];
    }

    // Forbidding ':' rejects drive-letter forms such as "C:media", and it does so even where
    // IsPathRooted does not.
    if (Path.IsPathRooted(path) || path.IndexOfAny(forbiddenSymbols) != -1)
    {
      throw new AppException(AppErrorCode.Generic, "Media Deployer assets path is invalid");
    }
  }
}
