/*
 * Places a navigation tab's header at the start or the end.
 */
namespace Surpass.Publisher.UI.Components;

public enum NavigationTabHeaderPosition
{
    Start,
    End
}
