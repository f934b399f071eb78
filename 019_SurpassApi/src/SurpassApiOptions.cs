namespace Surpass.Api;

/// <summary>
/// Surpass API configuration options.
/// </summary>
public record SurpassApiOptions
{
    /// <summary>
    /// Amount of requests per second that can be sent without throttling.
    /// </summary>
    public int RequestsPerSecond { get; set; } = 5;

    /// <summary>
    /// User agent HTTP header.
    /// </summary>
    public UserAgent? UserAgent { get; set; }
}
