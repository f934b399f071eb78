/*
 * Logs a user into Surpass. It checks the username, password and address, then stores the
 * credentials in two providers: an authorization context and an item-porting credentials holder.
 * It then asks the server for access through ISurpassApiAccess. On success the server time zone is
 * saved as the API settings. On any failure both credential holders are cleared and the cause is
 * wrapped in a login-error AppException.
 */
using System.ComponentModel;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using Surpass.Logging;
using Surpass.Publisher.UI;

namespace Surpass.Publisher.Features.Login._Internals;

[ViewService]
public class LoginService : ILoginService
{
    private readonly IAuthorizationContextProvider _surpassApiAuthorization_Publisher;
    private readonly ISurpassApiCredentialsProvider _surpassApiAuthorization_ItemPorting;
    private readonly ISurpassApiSettingsProvider _surpassApiSettingsProvider;
    private readonly ISurpassApiAccess _apiAccess;

    public LoginService(IAuthorizationContextProvider apiAuthorization, ISurpassApiCredentialsProvider surpassApiAuthorization,
                        ISurpassApiSettingsProvider surpassApiSettingsProvider, ISurpassApiAccess authorization)
    {
        _surpassApiAuthorization_Publisher = apiAuthorization;
        _surpassApiAuthorization_ItemPorting = surpassApiAuthorization;
        _surpassApiSettingsProvider = surpassApiSettingsProvider;
        _apiAccess = authorization;
    }

    [Description("Login")]
    public async Task LoginAsync(string surpassUrl, string username, [LogSensitive] string password)
    {
        // The checks run in a fixed order: a blank username is reported before a blank password,
        // and the URL is checked last.
        Validate.NotEmptyOrWhiteSpace(username, nameof(username));
        Validate.NotEmptyOrWhiteSpace(password, nameof(password));
        SurpassAddressValidator.Validate(surpassUrl);

        // The credentials are stored before the access check. If the check throws, the catch below
        // clears them again, so a failed login leaves no stale credentials in either provider.
        _surpassApiAuthorization_Publisher.Context = new(new(surpassUrl), username, password);
        _surpassApiAuthorization_ItemPorting.Credentials = new SurpassApiCredentials(surpassUrl, username, password);

        try 
        {
            var serverSettings = await _apiAccess.CheckAccessAsync().ConfigureAwait(false);
            _surpassApiSettingsProvider.SurpassApiSettings = new SurpassApiSettings(serverSettings.TimeZoneId);
        }
        catch (Exception ex)
        {
            // The null! suppresses the nullability warning on purpose; it returns both holders to
            // their unset state before rethrowing.
            _surpassApiAuthorization_Publisher.Context = null!;
            _surpassApiAuthorization_ItemPorting.Credentials = null!;

            throw new AppException(AppErrorCode.LoginError, "Login error", ex);
        }
    }
}
