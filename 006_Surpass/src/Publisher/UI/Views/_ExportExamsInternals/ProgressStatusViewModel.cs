/*
 * Holds a progress status message and two visibility flags for binding; every setter uses
 * SetProperty, which raises change notification only when the value differs.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public class ProgressStatusViewModel : ObservableObject
{
	public string Status
	{
		get => _status;
		set => SetProperty(ref _status, value);
	}

	public bool IsVisible
	{
		get => _isVisible;
		set => SetProperty(ref _isVisible, value);
	}

	public bool IsAnimationVisible
	{
		get => _isAnimationVisible;
		set => SetProperty(ref _isAnimationVisible, value);
	}

	#region Data Members

	/// <summary>
	/// Starts empty rather than null, so bindings read a string before any status is set.
	/// </summary>
	private string _status = string.Empty;
	private bool _isVisible;
	private bool _isAnimationVisible;

	#endregion Data Members
}
