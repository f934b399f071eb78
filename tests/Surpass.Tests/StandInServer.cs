using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.Tests;

/// <summary>
/// The stand-in Surpass server (stubs/SurpassServer) started in-process on a free loopback port with
/// its shipped data, shared by the tests of the collection <see cref="Name"/>.
/// </summary>
public sealed class StandInServer : IAsyncLifetime
{
    public const string Name = "Stand-in server";

    private WebApplication? _app;

    /// <summary>
    /// The server's address, as a user types it at login, e.g. "http://127.0.0.1:41234/".
    /// </summary>
    public Uri Address { get; private set; } = null!;

    /// <summary>
    /// A user of the data folder with every right.
    /// </summary>
    public string UserName => "publisher";

    public string Password => "Publish-2024";

    /// <summary>
    /// What the server holds now, with what the tests have posted.
    /// </summary>
    public SurpassServer.Store Store => _app!.Services.GetRequiredService<SurpassServer.Store>();

    public async Task InitializeAsync()
    {
        (_app, Address) = await SurpassServer.StandInServer.StartAsync(Path.Combine(AppContext.BaseDirectory, "data"));
    }

    public async Task DisposeAsync()
    {
        if (_app is not null)
        {
            await _app.DisposeAsync();
        }
    }
}

[CollectionDefinition(StandInServer.Name)]
public sealed class StandInServerCollection : ICollectionFixture<StandInServer>
{
}
