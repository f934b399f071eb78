// Stand-in for the remote Surpass server: builds the web application that answers the version 2
// API ("api/v2/"), the operations API ("oapi/") and the update feed ("update/"), on loopback
// addresses only, from a data folder ("--data", by default the data folder beside the program).
using System.Net;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace SurpassServer;

public static class StandInServer
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    /// <summary>
    /// Builds the server from command-line arguments ("--urls", "--data").
    /// </summary>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var urls = builder.Configuration["urls"] ?? DefaultUrl;
        foreach (var url in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
        {
            var host = new Uri(url).Host;
            if (host != "localhost" && !(IPAddress.TryParse(host, out var address) && IPAddress.IsLoopback(address)))
            {
                throw new ArgumentException($"The stand-in server listens on loopback addresses only, not on '{url}'.");
            }
        }

        builder.WebHost.UseUrls(urls);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var store = new Store(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data"));
        // Registered so that a host running the server in-process can read what was posted.
        builder.Services.AddSingleton(store);

        var app = builder.Build();
        var gate = new SemaphoreSlim(1);
        app.Use(async (context, next) =>
        {
            if (!context.Request.Path.StartsWithSegments("/update"))
            {
                if (store.Authenticate(context.Request.Headers.Authorization) is not { } user)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    context.Response.Headers.WWWAuthenticate = "Basic realm=\"Surpass\"";
                    return;
                }

                context.Items["user"] = user;
            }

            // One request at a time, so what is posted or put is seen whole by the next request.
            await gate.WaitAsync();
            try
            {
                await next();
            }
            finally
            {
                gate.Release();
            }
        });

        Version2Endpoints.Map(app.MapGroup("/api/v2"), store);
        OapiEndpoints.Map(app.MapGroup("/oapi"), store);
        app.MapGet("/update/{file}", (string file, HttpRequest request) =>
        {
            var path = Path.Combine(store.DataFolder, "update", Path.GetFileName(file));
            if (!File.Exists(path))
            {
                return Results.NotFound();
            }

            // The feed names the installer and change log at this server's own address.
            return Path.GetExtension(path) == ".xml"
                ? Results.Text(File.ReadAllText(path).Replace("{server}", $"{request.Scheme}://{request.Host}"), "application/xml")
                : Results.File(File.ReadAllBytes(path), Path.GetExtension(path) == ".html" ? "text/html" : "application/octet-stream", Path.GetFileName(path));
        });
        return app;
    }

    /// <summary>
    /// Starts a server on the given loopback address (port 0 picks a free port) with the data of
    /// a folder, and returns it with the address it listens on.
    /// </summary>
    public static async Task<(WebApplication App, Uri Address)> StartAsync(string dataFolder, string url = "http://127.0.0.1:0")
    {
        var app = Create(["--urls", url, "--data", dataFolder]);
        await app.StartAsync();
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        return (app, new Uri(address + "/"));
    }
}
