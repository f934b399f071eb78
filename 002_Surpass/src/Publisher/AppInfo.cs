using System.Net.Http.Headers;

namespace Surpass.Publisher;

/// <summary>
/// Name and version of the running application. The user agent takes the name without spaces,
/// because a product token cannot hold them.
/// </summary>
public record AppInfo(string Name, string Version)
{
    public ProductInfoHeaderValue UserAgent => new(Name.Replace(" ", string.Empty), Version);
}
