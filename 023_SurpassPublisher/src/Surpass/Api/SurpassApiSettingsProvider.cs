/*
 * Holds settable SurpassApiSettings, which stay null until assigned.
 */
namespace Surpass.Api;

public class SurpassApiSettingsProvider : ISurpassApiSettingsProvider
{
  public SurpassApiSettings SurpassApiSettings
  {
    get;
    set;
  }
}
