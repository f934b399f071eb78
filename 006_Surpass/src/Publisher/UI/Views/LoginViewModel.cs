/*
 * Drives the login screen. On construction it starts loading the stored settings to prefill the
 * Surpass URL. The login command checks the annotated fields, calls the login service, saves the
 * URL as the last used one and broadcasts a UserLoggedInMessage. Errors from the settings load or
 * from login are shown through the view router. The URL field is enabled only while neither the
 * settings load nor the login command is running.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Surpass.DependencyInjection;
using Surpass.Publisher.Features.Login;
using Surpass.Publisher.Features.SettingStorage;
using Surpass.Publisher.UI.Views._LoginInternals;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views;

public partial class LoginViewModel : ObservableValidator
{
	private readonly ILoginService _loginService;
	private readonly IViewRouter _router;
	private readonly ISettingStorage _settingsStorage;

	private string _userName = string.Empty;
	private string _password = string.Empty;
	private string _surpassUrl = string.Empty;
	private bool _isSurpassUrlLoading;

	public LoginViewModel(ILoginService api, IViewRouter router, ISettingStorage settingStorage)
	{
		_loginService = api;
		_router = router;
		_settingsStorage = settingStorage;

		LoginCommand = new AsyncRelayCommand(LoginAsync);
		// IsSurpassUrlEnabled reads LoginCommand.IsRunning, so a change to IsRunning must also
		// raise a change for it; otherwise the URL field would keep its old enabled state.
		LoginCommand.PropertyChanged += (_, e) =>
		{
			if (e.PropertyName is nameof(AsyncRelayCommand.IsRunning))
				OnPropertyChanged(nameof(IsSurpassUrlEnabled));
		};

		// This is started without being awaited, so the constructor returns before the stored URL
		// arrives, and the loading flag covers that gap.
		LoadSettingsAsync();
	}

	[Required(ErrorMessage = "Username is required.")]
	public string Username { get => _userName; set => SetProperty(ref _userName, value); }

	[Required(ErrorMessage = "Password is required.")]
	public string Password { get => _password; set => SetProperty(ref _password, value); }

	[Required(ErrorMessage = "Surpass URL is required.")]
	[SurpassAddressValid]
	public string SurpassUrl { get => _surpassUrl; set => SetProperty(ref _surpassUrl, value); }

	public bool IsUsernameFocused => !string.IsNullOrEmpty(SurpassUrl);

	public bool IsSurpassUrlLoading
	{
		get => _isSurpassUrlLoading;
		private set
		{
			SetProperty(ref _isSurpassUrlLoading, value);
			OnPropertyChanged(nameof(IsSurpassUrlEnabled));
		}
	}

	/// <summary>
	/// For example, this is false while the settings load or while a login runs, and true once both
	/// have finished.
	/// </summary>
	public bool IsSurpassUrlEnabled => !IsSurpassUrlLoading && !LoginCommand.IsRunning;

	private async Task LoadSettingsAsync()
	{
		IsSurpassUrlLoading = true;

		try
		{
			var setting = await _settingsStorage.GetSettingAsync();

			if (setting is not null)
			{
				SurpassUrl = setting.LastUsedUrl ?? string.Empty;
				OnPropertyChanged(nameof(IsUsernameFocused));
			}
		}
		catch (Exception ex)
		{
			_router.ShowErrorDialog(ex.Message);
		}
		finally
		{
			IsSurpassUrlLoading = false;
		}
	}

	public IAsyncRelayCommand LoginCommand { get; }

	private async Task LoginAsync()
	{
		// This checks every Required and SurpassAddressValid rule, and any failure stops here
		// before the service is called.
		ValidateAllProperties();
		if (HasErrors)
			return;

		try
		{
			await _loginService.LoginAsync(SurpassUrl, Username, Password);
		}
		catch (AppException ex)
		{
			_router.ShowErrorDialog(ex.Message);
			// Returning here skips saving the URL and sending the logged-in message after a failed
			// login.
			return;
		}

		await _settingsStorage.SaveSettingAsync(new SettingModel { LastUsedUrl = SurpassUrl });

		WeakReferenceMessenger.Default.Send(new UserLoggedInMessage
		{
			SurpassUrl = this.SurpassUrl
		});
	}
}
