// Stand-in for the AutoUpdater.NET package (not served here): only the members that the
// program calls. It reads the update feed over HTTP, compares the feed's version with the
// installed one, raises CheckForUpdateEvent with what it found, and, with no handler attached,
// downloads and starts the installer that the feed names when an update is available.
using System.Diagnostics;
using System.Reflection;
using System.Xml.Linq;

namespace AutoUpdaterDotNET;

public enum Mode
{
    Normal,
    Forced,
    ForcedDownload
}

public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

public class UpdateInfoEventArgs : EventArgs
{
    public Exception? Error { get; internal set; }

    public bool IsUpdateAvailable { get; internal set; }

    /// <summary>The version that the feed offers.</summary>
    public string CurrentVersion { get; internal set; } = string.Empty;

    public Version? InstalledVersion { get; internal set; }

    public string? DownloadURL { get; internal set; }

    public string? ChangelogURL { get; internal set; }

    public bool Mandatory { get; internal set; }
}

public static class AutoUpdater
{
    public static string? HttpUserAgent { get; set; }

    public static Mode UpdateMode { get; set; }

    public static bool Mandatory { get; set; }

    /// <summary>When true, Start does its work on the calling thread.</summary>
    public static bool Synchronous { get; set; }

    public static event CheckForUpdateEventHandler? CheckForUpdateEvent;

    public static void Start(string appCast, Assembly? myAssembly = null)
    {
        var installedVersion = (myAssembly ?? Assembly.GetEntryAssembly())?.GetName().Version ?? new Version(0, 0);
        var handler = CheckForUpdateEvent;

        if (Synchronous)
        {
            Run(appCast, installedVersion, handler);
        }
        else
        {
            _ = Task.Run(() => Run(appCast, installedVersion, handler));
        }
    }

    private static void Run(string appCast, Version installedVersion, CheckForUpdateEventHandler? handler)
    {
        UpdateInfoEventArgs args;
        try
        {
            args = ReadFeed(appCast, installedVersion);
        }
        catch (Exception ex)
        {
            if (handler == null)
            {
                throw;
            }
            handler(new UpdateInfoEventArgs { Error = ex, InstalledVersion = installedVersion });
            return;
        }

        if (handler != null)
        {
            handler(args);
        }
        else if (args.IsUpdateAvailable)
        {
            DownloadAndStartInstaller(args.DownloadURL!);
        }
    }

    private static UpdateInfoEventArgs ReadFeed(string appCast, Version installedVersion)
    {
        using var client = CreateClient();
        var xml = client.GetStringAsync(appCast).GetAwaiter().GetResult();
        var item = XDocument.Parse(xml).Root ?? throw new InvalidDataException("The update feed is empty.");
        var version = Version.Parse(item.Element("version")?.Value.Trim() ?? throw new InvalidDataException("The update feed has no version."));

        return new UpdateInfoEventArgs
        {
            CurrentVersion = version.ToString(),
            InstalledVersion = installedVersion,
            IsUpdateAvailable = version > installedVersion,
            DownloadURL = item.Element("url")?.Value.Trim(),
            ChangelogURL = item.Element("changelog")?.Value.Trim(),
            Mandatory = bool.TryParse(item.Element("mandatory")?.Value, out var mandatory) && mandatory
        };
    }

    private static void DownloadAndStartInstaller(string downloadUrl)
    {
        using var client = CreateClient();
        var fileName = Path.GetFileName(new Uri(downloadUrl).LocalPath);
        var path = Path.Combine(Path.GetTempPath(), string.IsNullOrEmpty(fileName) ? "update-installer" : fileName);

        using (var source = client.GetStreamAsync(downloadUrl).GetAwaiter().GetResult())
        using (var target = File.Create(path))
        {
            source.CopyTo(target);
        }

        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
    }

    private static HttpClient CreateClient()
    {
        var client = new HttpClient();
        if (!string.IsNullOrEmpty(HttpUserAgent))
        {
            client.DefaultRequestHeaders.UserAgent.ParseAdd(HttpUserAgent);
        }
        return client;
    }
}
