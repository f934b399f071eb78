namespace Surpass.Common.Wpf.Controls
{
    /// <summary>
    /// InProgress is the default value, so a fresh state reads as running.
    /// </summary>
    public enum ProgressState
    {
        InProgress,
        Paused,
        Completed,
        Error,
        // The names the view models give Completed and Error.
        Success = Completed,
        Done = Completed,
        HasError = Error
    }
}
