/*
 * Reaches non-public members of WPF's ComboBox, ItemsControl and ComboBoxItem through reflection,
 * and builds the text template used for DisplayMemberPath and ItemStringFormat. Each wrapper looks
 * up its members once in a static constructor and keeps them in static fields. Instances hold only
 * the control they act on, so ComboBox creates a new one for each call. A lookup that finds
 * nothing leaves its field null, and an exception thrown in a static constructor makes that type
 * fail on every later use.
 */
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Surpass.Common.Wpf.Controls;

internal class ComboBoxInternalApi
{
    private static readonly MethodInfo _itemInfoFromIndex;

    private static readonly PropertyInfo _highlightedInfo;

    private static readonly MethodInfo _navigateToItem;

    private static readonly PropertyInfo _isItemsHostVisible;

    private static readonly PropertyInfo _itemNavigateArgs_Empty;

    private readonly ComboBox _comboBox;


    static ComboBoxInternalApi()
    {
        var flags = BindingFlags.NonPublic | BindingFlags.Instance;

        _itemInfoFromIndex = typeof(ComboBox).GetMethod("ItemInfoFromIndex", flags);

        _highlightedInfo = typeof(System.Windows.Controls.ComboBox).GetProperty("HighlightedInfo", flags);

        // Single both picks the private overload among the NavigateToItem methods and throws
        // unless exactly one matches.
        _navigateToItem = typeof(System.Windows.Controls.ItemsControl).GetMethods(flags)
                .Single(x => x.Name == "NavigateToItem" && x.IsPrivate);

        // The Empty property of the nested ItemNavigateArgs type supplies the navigation arguments
        // that NavigateToItem passes on.
        _itemNavigateArgs_Empty = typeof(ItemsControl)
            .GetNestedType("ItemNavigateArgs", flags).GetProperty("Empty");

        _isItemsHostVisible = typeof(System.Windows.Controls.ComboBox).GetProperty("IsItemsHostVisible", flags);
    }


    public ComboBoxInternalApi(ComboBox comboBox)
    {
        _comboBox = comboBox;
    }

    /// <summary>
    /// Highlights an item specified (typically the one that are focused).
    /// </summary>
    /// <param name="item">The item to highlight.</param>
    public void HightlightItem(object item)
    {
        // When no container is found for the item, for example one not generated yet, the
        // highlight is cleared rather than left on another item.
        var container = _comboBox.ItemContainerGenerator.ContainerFromItem(item);
        if (container == null)
        {
            _highlightedInfo.SetValue(_comboBox, null);

            return;
        }

        // An index of -1 means the container is not linked to a position, and the current
        // highlight is then left unchanged.
        var index = _comboBox.ItemContainerGenerator.IndexFromContainer(container);
        if (index == -1)
        {
            return;
        }

        // HighlightedInfo expects the internal item info rather than the item, so the index is
        // converted through ItemInfoFromIndex first.
        var itemInfo = _itemInfoFromIndex.Invoke(_comboBox, new object[] { index });

        _highlightedInfo.SetValue(_comboBox, itemInfo);
    }

    /// <summary>
    /// Gets whether the items host of the ComboBox is visible.
    /// </summary>
    public bool IsItemsHostVisible => (bool)_isItemsHostVisible.GetValue(_comboBox);

    /// <summary>
    /// Navigates to an item specified.
    /// </summary>
    /// <param name="item">The item to highlight.</param>
    public void NavigateToItem(object item, int elementIndex, bool alwaysAtTopOfViewport)
    {
        // Arguments follow the private method's order: item, element index, navigation args, and
        // whether to place the item at the top of the viewport; ComboBox passes the first item, 0
        // and true.
        _navigateToItem.Invoke(_comboBox, new object[] {
            item,
            elementIndex,
            ItemNavigateArgs_Empty,
            alwaysAtTopOfViewport });
    }

    private object ItemNavigateArgs_Empty => _itemNavigateArgs_Empty.GetValue(_comboBox);
}

public class ComboBoxItemInternalApi
{
    private static readonly PropertyInfo _parentComboBox;

    private readonly ComboBoxItem _item;


    static ComboBoxItemInternalApi()
    {
        var flags = BindingFlags.NonPublic | BindingFlags.Instance;

        _parentComboBox = typeof(ComboBoxItem).GetProperty("ParentComboBox", flags);
    }


    public ComboBoxItemInternalApi(ComboBoxItem item)
    {
        _item = item;
    }

    /// <summary>
    /// The value is cast to this library's ComboBox, so the parent has to be of that type.
    /// </summary>
    public ComboBox ParentComboBox => (ComboBox)_parentComboBox.GetValue(_item);
}

/// <summary>
/// Creates a <see cref="DataTemplate"/> by combining <see cref="ItemsControl.DisplayMemberPath"/> and <see cref="ItemsControl.ItemStringFormat"/>.
/// </summary>
internal sealed class DisplayMemberTemplate : DataTemplate
{
    /// <summary>
    /// With path 'Price' and format 'Price: {0}', each item renders as a TextBlock reading that
    /// text, cut with an ellipsis when it is too wide.
    /// </summary>
    public DisplayMemberTemplate(string displayMemberPath, string stringFormat)
    {
        var factory = new FrameworkElementFactory(typeof(TextBlock));
        var binding = new Binding { Path = new PropertyPath(displayMemberPath), StringFormat = stringFormat };

        factory.SetBinding(TextBlock.TextProperty, binding);
        factory.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);

        VisualTree = factory;
        // A sealed template can't be changed, so each change of setting makes
        // UpdateDisplayMemberTemplate build a new one.
        Seal(); // performance optimization
    }
}
