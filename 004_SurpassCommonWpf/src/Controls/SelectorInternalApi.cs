using System.Collections;
using System.Reflection;
using System.Windows.Controls.Primitives;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// The multi-selection members that WPF keeps internal to Selector, reached through reflection.
/// </summary>
internal class SelectorInternalApi
{
    private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    private static readonly PropertyInfo _canSelectMultiple = typeof(Selector).GetProperty("CanSelectMultiple", Flags)!;

    private static readonly PropertyInfo _selectedItemsImpl = typeof(Selector).GetProperty("SelectedItemsImpl", Flags)!;

    private static readonly MethodInfo _setSelectedItemsImpl = typeof(Selector).GetMethod("SetSelectedItemsImpl", Flags)!;

    private readonly Selector _selector;

    public SelectorInternalApi(Selector selector)
    {
        _selector = selector;
    }

    public bool CanSelectMultiple
    {
        get => (bool)_canSelectMultiple.GetValue(_selector)!;
        set => _canSelectMultiple.SetValue(_selector, value);
    }

    /// <summary>
    /// The live list of selected items; adding or removing an item selects or unselects it.
    /// </summary>
    public IList SelectedItemsImpl => (IList)_selectedItemsImpl.GetValue(_selector)!;

    /// <summary>
    /// Replaces the whole selection with the items given, in one selection change.
    /// </summary>
    public bool SetSelectedItemsImpl(IEnumerable selectedItems) =>
        (bool)_setSelectedItemsImpl.Invoke(_selector, [selectedItems])!;
}
