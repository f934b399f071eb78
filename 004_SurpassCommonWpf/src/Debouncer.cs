using System.Windows.Threading;

namespace Surpass.Common.Wpf;

/// <summary>
/// Runs only the last action handed to Debounce, once no other call has come for the timeout
/// (milliseconds). The timer belongs to the dispatcher of the thread that creates the debouncer,
/// so the action runs on that (UI) thread.
/// </summary>
public class Debouncer
{
    private readonly DispatcherTimer _timer;
    private Action? _action;

    public Debouncer(int timeout)
    {
        _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(timeout) };
        _timer.Tick += OnTick;
    }

    public void Debounce(Action action)
    {
        _action = action;
        // Restarting the timer pushes the run back by a full timeout.
        _timer.Stop();
        _timer.Start();
    }

    private void OnTick(object? sender, EventArgs e)
    {
        _timer.Stop();
        var action = _action;
        _action = null;
        action?.Invoke();
    }
}
