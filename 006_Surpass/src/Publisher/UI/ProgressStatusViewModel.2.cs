/*
 * Holds a status text and two visibility flags for a progress display; SetProperty raises change
 * notifications only when a value differs, so bound views refresh.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Surpass.Publisher.UI;

public class ProgressStatusViewModel : ObservableObject
{
    private string _status = string.Empty;
    private bool _isVisible;
    private bool _isAnimationVisible;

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
}
