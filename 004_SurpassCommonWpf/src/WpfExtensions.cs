using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows;
using System.Windows.Media;

namespace Surpass.Common.Wpf;

public static class WpfExtensions
{
    private static readonly FieldInfo? _showingAsDialog =
        typeof(Window).GetField("_showingAsDialog", BindingFlags.NonPublic | BindingFlags.Instance);

    /// <summary>
    /// Whether the window was opened by ShowDialog; WPF keeps that in a private field.
    /// </summary>
    public static bool IsModal(this Window window) =>
        _showingAsDialog?.GetValue(window) is true;

    /// <summary>
    /// Depth-first search of the visual descendants (the element itself excluded) for the first
    /// one of type T that matches the predicate.
    /// </summary>
    public static bool TryGetFirstVisualElement<T>(this DependencyObject element, Func<T, bool> predicate,
        [MaybeNullWhen(false)] out T result) where T : DependencyObject
    {
        for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
        {
            var child = VisualTreeHelper.GetChild(element, i);
            if (child is T candidate && predicate(candidate))
            {
                result = candidate;
                return true;
            }
            if (child.TryGetFirstVisualElement(predicate, out result))
            {
                return true;
            }
        }
        result = default;
        return false;
    }
}
