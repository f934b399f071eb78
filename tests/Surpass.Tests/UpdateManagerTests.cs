using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.Features.AutoUpdate;

namespace Surpass.Tests;

/// <summary>
/// Update tracking at start, the Settings tab's check and update, against the stand-in server's
/// update feed.
/// </summary>
[Collection(StandInServer.Name)]
public class UpdateManagerTests(StandInServer server)
{
    /// <summary>
    /// Builds a fresh container for each call, configured only with the feed address, so every
    /// manager comes from its own service provider.
    /// </summary>
    private static IUpdateManager CreateUpdateManager(string feedUrl)
    {
        var config = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Update:UpdateInfoUrl"] = feedUrl })
            .Build();
        return ProgramServices.Create(config).BuildServiceProvider().GetRequiredService<IUpdateManager>();
    }

    [Fact]
    public async Task Tracking_reports_a_newer_version_and_the_installed_one_as_up_to_date()
    {
        var manager = CreateUpdateManager(new Uri(server.Address, "update/update.xml").ToString());
        var changed = new TaskCompletionSource();
        // TrySetResult is used rather than SetResult because the event may be raised more than
        // once, and only the first call completes the task.
        manager.AvailableVersionChanged += (_, _) => changed.TrySetResult();

        manager.StartTrackingUpdates();
        // Tracking runs after StartTrackingUpdates returns. WaitAsync throws a TimeoutException if
        // no change arrives within 30 seconds.
        await changed.Task.WaitAsync(TimeSpan.FromSeconds(30));

        Assert.Equal(new AvailableVersion(true, "1.1.0.0"), manager.AvailableVersion);

        // A feed that offers the installed version.
        var installed = typeof(IUpdateManager).Assembly.GetName().Version!;
        // The feed is written into the folder the server serves and names this assembly's own
        // version, so the check finds nothing newer.
        await File.WriteAllTextAsync(
            Path.Combine(AppContext.BaseDirectory, "data", "update", "installed.xml"),
            $"<item><version>{installed}</version><url>{server.Address}update/none.msi</url></item>");
        var upToDate = CreateUpdateManager(new Uri(server.Address, "update/installed.xml").ToString());

        upToDate.CheckUpdate();

        Assert.False(upToDate.AvailableVersion.IsNewVersionAvailable);
        var error = Assert.Throws<AppUpdateException>(upToDate.Update);
        Assert.Equal("There is no update available", error.Message);
    }

    [Fact]
    public void A_feed_that_becomes_unreachable_withdraws_the_update()
    {
        var feed = Path.Combine(AppContext.BaseDirectory, "data", "update", "withdrawn.xml");
        File.WriteAllText(feed, $"<item><version>9.0.0.0</version><url>{server.Address}update/none.msi</url></item>");
        var manager = CreateUpdateManager(new Uri(server.Address, "update/withdrawn.xml").ToString());
        manager.CheckUpdate();
        Assert.True(manager.AvailableVersion.IsNewVersionAvailable);

        // Deleting the file makes the feed unreachable. The next check then replaces the earlier
        // result with the shared Empty instance instead of keeping the offered version.
        File.Delete(feed);
        manager.CheckUpdate();

        Assert.Same(AvailableVersion.Empty, manager.AvailableVersion);
    }
}
