/*
 * Backs the login form. Username, Password and SurpassUrl are bound fields that carry
 * data-annotation rules. LoginCommand runs LoginAsync, which validates every field and asks the
 * login service to sign in. On success it broadcasts a UserLoggedInMessage carrying the URL
 * through the default weak-reference messenger.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Surpass.Publisher.Features.Login;

namespace Surpass.Publisher.UI.Views;

public class LoginViewModel : ObservableValidator
{
    private readonly ILoginService _loginService;
    private readonly IViewRouter _router;

    private string _userName = string.Empty;
    private string _password = string.Empty;
    private string _surpassUrl = string.Empty;

    public LoginViewModel(
        ILoginService api,
        IViewRouter router)
    {
        _loginService = api;
        _router = router;

        LoginCommand = new AsyncRelayCommand(LoginAsync);
    }

    public IAsyncRelayCommand LoginCommand { get; }

    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Username is required.")]
    public string Username
    {
        get => _userName;
        set => SetProperty(ref _userName, value);
    }

    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Password is required.")]
    public string Password
    {
        get => _password;
        set => SetProperty(ref _password, value);
    }

    [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Surpass URL is required.")]
    [_LoginInternals.SurpassAddressValid()]
    public string SurpassUrl
    {
        get => _surpassUrl;
        set => SetProperty(ref _surpassUrl, value);
    }

    private async Task LoginAsync()
    {
        // SetProperty here does not validate, so rules such as Required are checked only at this
        // point; any failing field sets HasErrors and the login is skipped.
        ValidateAllProperties();
        if (HasErrors)
            return;

        try
        {
            await _loginService.LoginAsync(SurpassUrl, Username, Password);
        }
        catch (AppException ex)
        {
            // Only AppException is caught, and any other exception leaves this method. Returning
            // here keeps the logged-in message from being sent after a failed login.
            _router.ShowErrorDialog(ex.Message);
            return;
        }

        WeakReferenceMessenger.Default.Send(new UserLoggedInMessage { SurpassUrl = SurpassUrl });
    }
}
