namespace Surpass.Publisher.Features.Login._Internals;

/// <summary>
/// What the access check learns of the server: its time zone id.
/// </summary>
public record SurpassApiServerSettings(string TimeZoneId);
