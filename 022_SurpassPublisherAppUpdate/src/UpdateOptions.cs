/*
 * Holds the update-info URL, app info and the interval between checks.
 */
namespace Surpass.Publisher.App.Update;


using System.Text.Json.Serialization;

public class UpdateOptions
{
    public Uri UpdateInfoUrl { get; init; }
    public AppInfo AppInfo { get; set; }
    public TimeSpan UpdateCheckingInterval { get; set; }
}
