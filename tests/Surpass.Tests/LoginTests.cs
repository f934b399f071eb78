/*
 * Checks what the program's login service stores. A successful login stores the server address,
 * the user name and a UTC server time zone. A failed login throws an AppException whose code
 * matches the cause and leaves both the context and the credentials null.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using Surpass.Publisher;
using Surpass.Publisher.Features.Login;

namespace Surpass.Tests;

/// <summary>
/// The login job: address, user name and password checked against the server through the
/// program's own registrations.
/// </summary>
[Collection(StandInServer.Name)]
public class LoginTests(StandInServer server)
{
    [Fact]
    public async Task Login_sets_both_credentials_and_the_server_time_zone()
    {
        await using var services = await ProgramServices.LoggedInAsync(server);

        Assert.Equal(server.Address, services.GetRequiredService<IAuthorizationContextProvider>().Context.SurpassUrl);
        Assert.Equal(server.UserName, services.GetRequiredService<ISurpassApiCredentialsProvider>().Credentials.Username);
        Assert.Equal(TimeZoneInfo.Utc, services.GetRequiredService<ISurpassApiSettingsProvider>().SurpassApiSettings.ServerTimeZone);
    }

    [Theory]
    [InlineData("wrong password", AppErrorCode.LoginError)]
    [InlineData("blank user name", AppErrorCode.Validation)]
    [InlineData("address with a query", AppErrorCode.Validation)]
    public async Task Login_fails_with_the_error_of_its_cause(string cause, AppErrorCode expected)
    {
        // This provider has never logged in, so the null checks below show that a failed login
        // stores nothing.
        await using var services = ProgramServices.Create().BuildServiceProvider();
        // Each cause changes one input. A wrong password gives LoginError, while a whitespace user
        // name or an address with a query string gives Validation. Any other cause string falls to
        // the query case.
        var (address, user, password) = cause switch
        {
            "wrong password" => (server.Address.ToString(), server.UserName, "not-the-password"),
            "blank user name" => (server.Address.ToString(), " ", server.Password),
            _ => (server.Address + "?tenant=1", server.UserName, server.Password),
        };

        var error = await Assert.ThrowsAsync<AppException>(() => services.GetRequiredService<ILoginService>().LoginAsync(address, user, password));

        Assert.Equal(expected, error.ErrorCode);
        Assert.Null(services.GetRequiredService<IAuthorizationContextProvider>().Context);
        Assert.Null(services.GetRequiredService<ISurpassApiCredentialsProvider>().Credentials);
    }
}
