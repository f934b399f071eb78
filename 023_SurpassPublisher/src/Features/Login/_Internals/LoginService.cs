/*
 * Signs a user in to a Surpass server. The same URL and credentials are stored in two separate
 * providers, and then access is checked. On success, the server's time zone is kept in the
 * settings provider. On any failure in the check, both credential slots are cleared and the error
 * is rethrown as NetworkUnavailable.
 */
using System.ComponentModel;
using Surpass.Api;
using Surpass.Logging;
using Surpass.Publisher.UI;
using Surpass.ItemPorting.SurpassApi;

namespace Surpass.Publisher.Features.Login._Internals;

[ViewService]
public class LoginService : ILoginService
{

    private readonly IAuthorizationContextProvider _surpassApiAuthorization_Publisher;
    private readonly Surpass.ItemPorting.SurpassApi.ISurpassApiCredentialsProvider _surpassApiAuthorization_ItemPorting;
    private readonly ISurpassApiSettingsProvider _surpassApiSettingsProvider;
    private readonly ISurpassApiAccess _apiAccess;

    public LoginService(
        IAuthorizationContextProvider apiAuthorization,
        ItemPorting.SurpassApi.ISurpassApiCredentialsProvider surpassApiAuthorization,
        ISurpassApiSettingsProvider surpassApiSettingsProvider,
        ISurpassApiAccess authorization)
    {
        _surpassApiAuthorization_Publisher = apiAuthorization;
        _surpassApiAuthorization_ItemPorting = surpassApiAuthorization;
        _surpassApiSettingsProvider = surpassApiSettingsProvider;
        _apiAccess = authorization;
    }

    [Description(nameof(Login))]
    public async Task LoginAsync(string surpassUrl, string username, [LogSensitive] string password)
    {
        Validate.NotEmptyOrWhiteSpace(username, nameof(username));
        Validate.NotEmptyOrWhiteSpace(password, nameof(password));

        // Validation runs before the try block, so bad input surfaces as its own error and is not
        // wrapped as a network failure. It also runs before new Uri parses the address.
        SurpassAddressValidator.Validate(surpassUrl);

        // Both providers are filled before the access check, and the catch block resets them. A
        // failed attempt therefore leaves no credentials set.
        _surpassApiAuthorization_Publisher.Context = new AuthorizationContext(new Uri(surpassUrl), username, password);
        _surpassApiAuthorization_ItemPorting.Credentials = new SurpassApiCredentials(surpassUrl: surpassUrl, username: username, password: password);

        try
        {
            var serverSettings = await _apiAccess.CheckAccessAsync()
                .ConfigureAwait(false);

            _surpassApiSettingsProvider.SurpassApiSettings = new SurpassApiSettings(serverSettings.TimeZoneId);
        }
        catch (Exception ex)
        {
            // This also catches a failure while storing the settings, so any error after the
            // credentials are assigned undoes the login.
            _surpassApiAuthorization_Publisher.Context = null;
            _surpassApiAuthorization_ItemPorting.Credentials = null;
            throw new AppException(AppErrorCode.NetworkUnavailable, "Login error", ex);
        }
    }
}
