namespace Surpass.Common.Wpf.Controls
{
    /// <summary>
    /// InProgress is the default value, so a fresh state reads as running.
    /// </summary>
    public enum ProgressState
    {
        InProgress,
        Paused,
        Completed
    }
}
