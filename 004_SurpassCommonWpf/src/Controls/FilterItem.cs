/*
 * Declares a callback type that takes a FilterItemArgs value and returns nothing.
 */
namespace Surpass.Common.Wpf.Controls
{
    public delegate void FilterItemHandler(FilterItemArgs args);
}
