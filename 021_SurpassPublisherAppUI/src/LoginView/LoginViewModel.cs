/*
 * A login form model that holds a Surpass URL, user name and password, checked by data
 * annotations. LoginCommand validates all fields, then calls the login service. A login that fails
 * with AppException shows its message through the router. A successful login broadcasts a
 * UserLoggedInMessage with the URL on the default weak-reference messenger.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Surpass.Publisher.App.UI;

namespace Surpass.Publisher.App.UI.LoginView
{
    public class LoginViewModel : ObservableValidator
    {
        private readonly ILoginViewService _loginService;
        private readonly IViewRouter _router;
        private string _userName = String.Empty;
        private string _password = String.Empty;
        private string _surpassUrl = String.Empty;

        public LoginViewModel(ILoginViewService api, IViewRouter router)
        {
            _loginService = api;
            _router = router;
            LoginCommand = new AsyncRelayCommand(LoginAsync);
        }

        [Required(ErrorMessage = "Username is required.")]
        public string Username { get => _userName; set => SetProperty(ref _userName, value); }
        [Required(ErrorMessage = "Password is required.")]
        public string Password { get => _password; set => SetProperty(ref _password, value); }
        [Required(ErrorMessage = "Surpass URL is required.")]
        [SurpassAddressValid]
        public string SurpassUrl { get => _surpassUrl; set => SetProperty(ref _surpassUrl, value); }
        public IAsyncRelayCommand LoginCommand { get; }

        private async Task LoginAsync()
        {
            // Runs every annotation, including the custom URL check, so fields the user never
            // edited still report errors; any error stops here before the service is called.
            ValidateAllProperties();
            if (HasErrors == true)
                return;

            try
            {
                await _loginService.LoginAsync(SurpassUrl, Username, Password);
            }
            catch (AppException e)
            {
                // Only AppException is caught; other exception types are not handled in this
                // method.
                _router.ShowErrorDialog(e.Message);
                return;
            }

            // Reached only when LoginAsync finished without an AppException, so listeners hear of
            // the login only on success.
            WeakReferenceMessenger.Default.Send(new UserLoggedInMessage() { SurpassUrl = SurpassUrl });
        }
    }
}
