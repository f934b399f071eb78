namespace Surpass.Common.Wpf.Controls
{
    /// <summary>
    /// None is the default value, so an unset mode shows no notice.
    /// </summary>
    public enum InfoModeEnum
    {
        None,
        Warning,
        Critical,
        Success,
        // The name the view models give Critical ("Critical Issues found").
        Error = Critical
    }
}
