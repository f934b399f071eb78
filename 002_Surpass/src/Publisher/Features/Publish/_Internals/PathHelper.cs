namespace Surpass.Publisher.Features.Publish._Internals;

internal static class PathHelper
{
    /// <summary>
    /// Gives a relative path with forward slashes and no leading or trailing slash, so
    /// "\media\deployer\" becomes "media/deployer".
    /// </summary>
    public static string Normalize(string path) => path.Replace('\\', '/').Trim('/');
}
