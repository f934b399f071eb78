/*
 * Declares a two-value position, Start or End, for navigation tab headers.
 */
using System.Windows;

namespace Surpass.Publisher.UI.Components;

public enum NavigationTabHeaderPosition
{
    Start,
    End
}
