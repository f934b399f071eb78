/*
 * Holds one settable API settings instance, which is null until a caller assigns it.
 */
namespace Surpass.Api
{
    public class SurpassApiSettingsProvider : ISurpassApiSettingsProvider
    {
        public SurpassApiSettings SurpassApiSettings { get; set; } = default!;
    }
}
