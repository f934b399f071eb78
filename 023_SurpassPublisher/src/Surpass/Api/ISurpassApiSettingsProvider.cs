/*
 * Holds the Surpass API settings, readable and replaceable through one property.
 */
namespace Surpass.Api;

public interface ISurpassApiSettingsProvider
{
	SurpassApiSettings SurpassApiSettings { get; set; }
}
