using System.Reflection;
using System.Windows;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// The system DPI that WPF keeps internal to SystemParameters, reached through reflection.
/// </summary>
internal static class SystemParametersInternalApi
{
    private static readonly PropertyInfo? _dpiX =
        typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static);

    /// <summary>
    /// Device pixels per device-independent pixel: 1.0 at 96 DPI, 1.5 at 144 DPI.
    /// </summary>
    public static double DpiScale => _dpiX?.GetValue(null) is int dpi ? dpi / 96.0 : 1.0;
}
