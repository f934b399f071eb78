/*
 * Logs a user in by validating the inputs and storing the URL and credentials in two separate
 * providers. It then asks the API access service to check access. On success, the server's time
 * zone id becomes the stored API settings. If the check fails, both stored credentials are cleared
 * and the error is wrapped in an ErrorOnLogin AppException. Validation errors are thrown before
 * the try block, so they escape unwrapped and leave earlier state untouched.
 */
using System.ComponentModel;
using System;
using System.Threading.Tasks;
using Surpass.Api;
using Surpass.ItemPorting.SurpassApi;
using Surpass.Logging;
using Surpass.Publisher.App.UI;

namespace Surpass.Publisher.App.UI.LoginView
{
    [ViewServiceAttribute]
    public class LoginViewService : ILoginViewService
    {
        private readonly IAuthorizationContextProvider _surpassApiAuthorization_Publisher;
        private readonly ISurpassApiCredentialsProvider _surpassApiAuthorization_ItemPorting;
        private readonly ISurpassApiSettingsProvider _surpassApiSettingsProvider;
        private readonly ISurpassApiAccess _apiAccess;

        public LoginViewService(IAuthorizationContextProvider apiAuthorization, ISurpassApiCredentialsProvider surpassApiAuthorization, ISurpassApiSettingsProvider surpassApiSettingsProvider, ISurpassApiAccess authorization)
        {
            _surpassApiAuthorization_Publisher = apiAuthorization;
            _surpassApiAuthorization_ItemPorting = surpassApiAuthorization;
            _surpassApiSettingsProvider = surpassApiSettingsProvider;
            _apiAccess = authorization;
        }

        [Description("Login")]
        public async Task LoginAsync(string surpassUrl, string username, [LogSensitive] string password)
        {
            Validate.NotEmptyOrWhiteSpace(username, nameof(username));
            Validate.NotEmptyOrWhiteSpace(password, nameof(password));
            SurpassAddressValidator.Validate(surpassUrl);

            // Both providers are filled before the access check, which takes no arguments of its
            // own. new Uri cannot fail here because the validator already accepted the string as
            // an absolute URI.
            _surpassApiAuthorization_Publisher.Context = new AuthorizationContext(new Uri(surpassUrl), username, password);
            _surpassApiAuthorization_ItemPorting.Credentials = new SurpassApiCredentials(surpassUrl, username, password);
            try
            {
                var surpassApiServerSettings = await _apiAccess.CheckAccessAsync().ConfigureAwait(false);
                _surpassApiSettingsProvider.SurpassApiSettings = new SurpassApiSettings(surpassApiServerSettings.TimeZoneId);
            }
            catch (Exception e)
            {
                // After a failed login no credentials stay set, but settings from an earlier
                // successful login are kept.
                _surpassApiAuthorization_Publisher.Context = null;
                _surpassApiAuthorization_ItemPorting.Credentials = null;
                throw new AppException(AppErrorCode.ErrorOnLogin, "Login error", e);
            }
        }
    }
}
