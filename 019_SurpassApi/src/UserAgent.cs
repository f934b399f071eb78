namespace Surpass.Api;

/// <summary>
/// User agent HTTP header.
/// </summary>
/// <param name="ProductName">Calling application product name.</param>
/// <param name="ProductVersion">Calling application product version.</param>
public record UserAgent(string ProductName, string ProductVersion);
