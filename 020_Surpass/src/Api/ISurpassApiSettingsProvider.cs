/*
 * Holds the Surpass API settings object that callers can read and replace.
 */
namespace Surpass.Api
{
    public interface ISurpassApiSettingsProvider
    {
        public SurpassApiSettings SurpassApiSettings { get; set; }
    }
}
