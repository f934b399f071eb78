/*
 * Turns a time zone id into a TimeZoneInfo once, at construction.
 */
using System;

namespace Surpass.Api;

public record SurpassApiSettings
{
  private readonly TimeZoneInfo _serverTimeZone;

  public SurpassApiSettings(string timeZoneId)
  {
    // An id the system does not recognise gives no error here; the settings fall back to UTC.
    if (TimeZoneInfo.TryFindSystemTimeZoneById(timeZoneId, out TimeZoneInfo? timeZoneInfo))
      _serverTimeZone = timeZoneInfo;
    else
      _serverTimeZone = TimeZoneInfo.Utc;
  }

  public TimeZoneInfo ServerTimeZone => _serverTimeZone;
}
