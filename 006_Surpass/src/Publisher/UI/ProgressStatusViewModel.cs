/*
 * A bindable status text plus two visibility flags for a progress indicator.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Surpass.Publisher.UI;

public class ProgressStatusViewModel : ObservableObject
{
    private bool _isVisible;
    private bool _isAnimationVisible;
    private string _status = string.Empty;

    public string Status
    {
        get => _status;
        // SetProperty raises PropertyChanged only when the new value differs from the stored one,
        // so assigning the same text twice notifies bindings once.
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
}
