/*
 * Extends the WPF combo box with text filtering, multi-selection key and mouse handling, and a
 * generated item template. Typing in the template's filter text box stores the trimmed text and
 * asks a debouncer for a refilter. The debounced work runs on the dispatcher and either collapses
 * the containers that FilterItem handlers reject or makes every generated container visible again;
 * containers created later get the same test in PrepareContainerForItemOverride. When the
 * MultiSelection attached property is on, key, mouse-up and selection overrides step in before the
 * base handling, keep the scroll offset, and move highlight and focus through the
 * ComboBoxInternalApi reflection wrapper. OnApplyTemplate fills the PART_ fields, and the text box
 * and panel behaviour depends on them.
 */
using Surpass.Common.Wpf.Behaviours;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// Represents a combo box control, with support of:
/// <para>
/// <list type="bullet">
/// <item>multi-selection</item>
/// <item>filtering</item>
/// </list>
/// </para>
/// </summary>
[TemplatePart(Name = "PART_FilterTextBox", Type = typeof(TextBox))]
[TemplatePart(Name = "PART_ScrollViewer", Type = typeof(ScrollViewer))]
[TemplatePart(Name = "PART_PopupPanel", Type = typeof(Panel))]
public class ComboBox : System.Windows.Controls.ComboBox
{
    #region Private Fields

    /// <summary>
    /// Filled in OnApplyTemplate from the template element of the same name and stays null when the
    /// template has none; each use checks for null first or is guarded by FilterText.
    /// </summary>
    private TextBox? PART_FilterTextBox;

    /// <summary>
    /// Only read here: its offset is saved and restored around multi-selection changes, and its
    /// keyboard focus decides whether Up leaves the list.
    /// </summary>
    private ScrollViewer? PART_ScrollViewer;

    /// <summary>
    /// Gets the mouse-up handler and a MaxWidth floor of 300; the handler is moved off the old
    /// instance whenever the template is reapplied.
    /// </summary>
    private Panel? PART_PopupPanel;

    #endregion Private Fields

    #region Public Properties

    public static readonly DependencyProperty WatermarkProperty =
        DependencyProperty.Register(nameof(Watermark), typeof(string), typeof(ComboBox), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty IsSpinnerVisibleProperty =
        DependencyProperty.Register(nameof(IsSpinnerVisible), typeof(bool), typeof(ComboBox), new PropertyMetadata(false));

    /// <summary>
    /// The empty metadata gives a corner radius of zero on every corner.
    /// </summary>
    public static readonly DependencyProperty BorderCornerRadiusProperty =
        DependencyProperty.Register(nameof(BorderCornerRadius), typeof(CornerRadius), typeof(ComboBox), new PropertyMetadata());

    /// <summary>
    /// Gets or sets the current watermark of the combo box.
    /// </summary>
    public string Watermark
    {
        get => (string)GetValue(WatermarkProperty);
        set => SetValue(WatermarkProperty, value);
    }

    /// <summary>
    /// Gets or sets whether the spinner is visible when the controls is doing some activity.
    /// </summary>
    public bool IsSpinnerVisible
    {
        get => (bool)GetValue(IsSpinnerVisibleProperty);
        set => SetValue(IsSpinnerVisibleProperty, value);
    }

    /// <summary>
    /// Gets or sets the radius of the corners.
    /// </summary>
    public CornerRadius BorderCornerRadius
    {
        get => (CornerRadius)GetValue(BorderCornerRadiusProperty);
        set => SetValue(BorderCornerRadiusProperty, value);
    }

    #endregion Public Properties


    /// <summary>
    /// Returns the current filter.
    /// </summary>
    private string FilterText => PART_FilterTextBox?.Text;

    /// <summary>
    /// Shared by every refilter request, from text changes and from handler changes alike;
    /// RequestToFilterItems hands its work to Debounce instead of filtering directly.
    /// </summary>
    private readonly Debouncer _filterDebouncer = new Debouncer(300);
    /// <summary>
    /// The trimmed text handed to handlers; it is empty rather than null when there is no text box,
    /// so the whitespace checks need no null guard.
    /// </summary>
    private string NormalizedFilterText { get; set; } = string.Empty;

    private void OnFilterTextChanged(object sender, TextChangedEventArgs e)
    {
        // Trim makes '  ab ' filter as 'ab'; text of only spaces becomes empty, which
        // RequestToFilterItems treats as no filter.
        NormalizedFilterText = FilterText?.Trim()
            ?? string.Empty;

        RequestToFilterItems();
    }

    /// <summary>
    /// The event is raised when an item's visibility should be changed according to a specified filter.
    /// </summary>
    public event FilterItemHandler? FilterItem
    {
        // HasFilter is set before the refilter request because RequestToFilterItems filters only
        // when it is true.
        add
        {
            _filterItem += value;
            HasFilter = true;

            RequestToFilterItems();
        }
        remove
        {
            // HasFilter falls to false only when the last handler is gone, and the refilter that
            // follows then shows every item.
            _filterItem -= value;
            HasFilter = _filterItem != null;

            RequestToFilterItems();
        }
    }

    /// <summary>
    /// Backing delegate for FilterItem; IsPassedFilter invokes it directly.
    /// </summary>
    private event FilterItemHandler? _filterItem;

    /// <summary>
    /// Read-only from outside; only the FilterItem accessors change it, through this key.
    /// </summary>
    private static readonly DependencyPropertyKey HasFilterPropertyKey =
        DependencyProperty.RegisterReadOnly(nameof(HasFilter),
            typeof(bool), typeof(ComboBox), new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty HasFilterProperty = HasFilterPropertyKey.DependencyProperty;

    public bool HasFilter
    {
        get => (bool)GetValue(HasFilterProperty);
        private set => SetValue(HasFilterPropertyKey, value);
    }

    private void RequestToFilterItems()
    {
        // HasFilter and the text are checked when the debounced callback runs, so it uses the
        // latest values, not those at request time.
        _filterDebouncer.Debounce(() =>
        {
            // Invoke runs the work on the control's dispatcher, which owns the item containers.
            Dispatcher.Invoke(() =>
            {
                if (HasFilter && !string.IsNullOrWhiteSpace(NormalizedFilterText))
                {
                    FilterItems();
                }
                else
                {
                    ClearFiltering();
                }
            });
        });
    }

    /// <summary>
    /// Goes in loop over all visible items and sets the visibility according to the specified filter.
    /// </summary>
    private void FilterItems()
    {
        // ContainerFromIndex gives null for items without a generated container; those are skipped
        // here and get the same test in PrepareContainerForItemOverride when they are created.
        for (int i = 0; i < Items.Count; i++)
        {
            if (ItemContainerGenerator.ContainerFromIndex(i) is ComboBoxItem comboBoxItem)
            {
                comboBoxItem.Visibility = IsPassedFilter(Items[i])
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }
    }

    private void ClearFiltering()
    {
        // Like FilterItems, this reaches only the containers that are already generated.
        for (int i = 0; i < Items.Count; i++)
        {
            if (ItemContainerGenerator.ContainerFromIndex(i) is ComboBoxItem comboBoxItem)
            {
                comboBoxItem.Visibility = Visibility.Visible;
            }
        }
    }

    /// <summary>
    /// Invokes <see cref="FilterItem"/> to check if an item passed the filter.
    /// </summary>
    /// <param name="item">The item to check.</param>
    private bool IsPassedFilter(object item)
    {
        // Every handler gets the same args object, so with several handlers the last value written
        // to IsPassed decides.
        var itemArgs = new FilterItemArgs(item, NormalizedFilterText);

        _filterItem?.Invoke(itemArgs);

        return itemArgs.IsPassed;
    }

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);

        var container = (ComboBoxItem)element;

        // Empty text short-circuits, so handlers are not called while nothing is typed; otherwise
        // a new container is tested the same way FilterItems tests it.
        bool isVisible = string.IsNullOrEmpty(NormalizedFilterText) || IsPassedFilter(item);

        container.Visibility = isVisible
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        PART_ScrollViewer = GetTemplateChild("PART_ScrollViewer") as ScrollViewer;

        // Detaching from the previous panel before replacing it means a reapplied template neither
        // leaves a handler on the old element nor attaches one twice.
        if (PART_PopupPanel != null)
        {
            PART_PopupPanel.MouseUp -= OnPopupPanelUp;
        }
        PART_PopupPanel = GetTemplateChild("PART_PopupPanel") as Panel;
        if (PART_PopupPanel != null)
        {
            PART_PopupPanel.MouseUp += OnPopupPanelUp;
            // The floor is 300: a combo box 120 wide gets MaxWidth 300, and one 450 wide gets 450.
            PART_PopupPanel.MaxWidth = Math.Max(ActualWidth, 300d);
        }

        // Same detach-then-attach order as for the panel, covering both text box events.
        if (PART_FilterTextBox != null)
        {
            PART_FilterTextBox.TextChanged -= OnFilterTextChanged;
            PART_FilterTextBox.IsVisibleChanged -= OnFilterTextBoxIsVisibleChanged;
        }
        PART_FilterTextBox = GetTemplateChild("PART_FilterTextBox") as TextBox;
        if (PART_FilterTextBox != null)
        {
            PART_FilterTextBox.TextChanged += OnFilterTextChanged;
            PART_FilterTextBox.IsVisibleChanged += OnFilterTextBoxIsVisibleChanged;
        }
    }

    private void OnPopupPanelUp(object sender, MouseButtonEventArgs e)
    {
        // Marking the mouse-up handled stops it from bubbling past the panel to this combo box
        // while multi-selection is on and the dropdown is open.
        if (MultiSelection.GetIsEnabled(this) && IsDropDownOpen)
        {
            e.Handled = true;
        }
    }

    private void OnFilterTextBoxIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Focus moves into the text box only on the change to visible; the change to hidden is
        // ignored.
        if (e.NewValue is bool isEnabled
            && isEnabled == true)
        {
            PART_FilterTextBox?.Focus();
        }
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);

        switch (e.Key)
        {
            case Key.Up when IsDropDownOpen && HasFilter:
                // If ScrollViewer is focused and the first ComboBoxItem is highlighted then the Up key shifts the focus on FilterTextBox.
                if (PART_ScrollViewer?.IsKeyboardFocusWithin == true && Items.Count > 0)
                {
                    // The highlight is cleared before focus moves to the text box, so no item
                    // stays highlighted while the user types; Handled keeps the key from reaching
                    // the normal KeyDown handling.
                    if (ItemContainerGenerator.ContainerFromIndex(0) is ComboBoxItem comboBoxItem
                        && comboBoxItem.IsVisible
                        && comboBoxItem.IsHighlighted)
                    {
                        var internalApi = new ComboBoxInternalApi(this);
                        internalApi.HightlightItem(null);

                        PART_FilterTextBox?.Focus();

                        e.Handled = true;
                    }
                }
                break;
            case Key.Down when IsDropDownOpen && HasFilter:
                // If FilterTextBox is focused then the Down key shifts the focus on the next element.
                if (PART_FilterTextBox?.IsKeyboardFocusWithin == true && Items.Count > 0)
                {
                    // The Items.Count guard keeps focus in the text box when there is nothing
                    // below it to move to.
                    PART_FilterTextBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

                    e.Handled = true;
                }
                break;
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // Enter on a closed box opens it and skips the base handler completely.
        if (e.Key == Key.Enter
            && !IsDropDownOpen)
        {
            SetCurrentValue(IsDropDownOpenProperty, true);
            return;
        }

        // With multi-selection on and the box closed, Tab and OemBackTab reach the base unchanged,
        // Down opens the dropdown and then also reaches the base, and every other key is marked
        // handled and stops here.
        if (MultiSelection.GetIsEnabled(this) && !IsDropDownOpen)
        {
            switch (e.Key)
            {
                case Key.Tab:
                case Key.OemBackTab:
                    break;
                case Key.Down:
                    SetCurrentValue(IsDropDownOpenProperty, true);
                    break;
                default:
                    e.Handled = true;
                    return;
            }
        }

        // In open multi-selection mode Escape is swallowed here; OnComboBoxItemKeyDown in
        // ComboBoxPublicResources closes the dropdown on Escape from an item.
        if (MultiSelection.GetIsEnabled(this)
            && IsDropDownOpen
            && e.Key == Key.Escape)
        {
            e.Handled = true;
            return;
        }

        base.OnKeyDown(e);
    }

    protected override void OnDropDownOpened(EventArgs e)
    {
        base.OnDropDownOpened(e);

        // Every opening starts with an empty filter. FilterText is non-null only when
        // PART_FilterTextBox exists, which the ! relies on. Clearing text that was not empty
        // raises TextChanged and so a refilter that shows everything.
        if (IsDropDownOpen
            && FilterText != null)
        {
            PART_FilterTextBox!.Text = string.Empty;
        }

        if (MultiSelection.GetIsEnabled(this) && Items.Count > 0)
        {
            // Queued at Input priority so it runs after the current opening work. It scrolls the
            // first item to the top of the viewport when the items host is visible, then focuses
            // the filter text box.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, (DispatcherOperationCallback)delegate
            {
                var internalApi = new ComboBoxInternalApi(this);

                if (internalApi.IsItemsHostVisible)
                {
                    var firstItem = Items[0];
                    internalApi.NavigateToItem(firstItem, 0, true);
                }

                PART_FilterTextBox?.Focus();

                return null;
            }, this);
        }

        if (!MultiSelection.GetIsEnabled(this)
            && PART_FilterTextBox != null)
        {
            // In single-selection mode the only step is focusing the filter text box, deferred in
            // the same way.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, (DispatcherOperationCallback)delegate
            {
                PART_FilterTextBox.Focus();

                return null;
            }, this);
        }
    }

    #region DisplayMemberPath & ItemStringFormat

    /// <summary>
    /// The DefaultStyleKey override makes the implicit style for this type apply; the two metadata
    /// overrides send changes of DisplayMemberPath and ItemStringFormat to
    /// UpdateDisplayMemberTemplate.
    /// </summary>
    static ComboBox()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(typeof(ComboBox)));

        DisplayMemberPathProperty.OverrideMetadata(typeof(ComboBox),
            new FrameworkPropertyMetadata(OnDisplayMemberPathChanged));

        ItemStringFormatProperty.OverrideMetadata(typeof(ComboBox),
             new FrameworkPropertyMetadata(OnItemStringFormatChanged));
    }

    private static void OnDisplayMemberPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var comboBox = (ComboBox)d;

        comboBox.UpdateDisplayMemberTemplate();
    }

    private static void OnItemStringFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var comboBox = (ComboBox)d;

        comboBox.UpdateDisplayMemberTemplate();
    }

    /// <summary>
    /// Original behavior in not applicable, because ItemTemplate has higher priority.
    /// </summary>
    protected override void OnItemTemplateChanged(DataTemplate oldItemTemplate, DataTemplate newItemTemplate)
    {

    }

    /// <summary>
    /// Original behavior in not applicable, because ItemTemplate has higher priority.
    /// </summary>
    protected override void OnItemTemplateSelectorChanged(DataTemplateSelector oldItemTemplateSelector, DataTemplateSelector newItemTemplateSelector)
    {
    }

    /// <summary>
    /// If either setting is present, a new DisplayMemberTemplate is set as ItemTemplate; with
    /// DisplayMemberPath 'Name' and ItemStringFormat 'Total: {0}', each item shows its Name in that
    /// format. When both are empty, ItemTemplate is cleared only if it is one of these generated
    /// templates, so a template the user set stays.
    /// </summary>
    private void UpdateDisplayMemberTemplate()
    {
        if (!string.IsNullOrEmpty(DisplayMemberPath)
            || !string.IsNullOrEmpty(ItemStringFormat))
        {
            var template = new DisplayMemberTemplate(DisplayMemberPath, ItemStringFormat);

            SetCurrentValue(ItemTemplateProperty, template);
        }
        else if (ItemTemplate is DisplayMemberTemplate)
        {
            ClearValue(ItemTemplateProperty);
        }
    }

    #endregion DisplayMemberPath & ItemStringFormat

    #region Selection

    /// <summary>
    /// There is an issue with a regular selection in the ComboBox:
    /// when an item is selected, then if we close and open the popup back,
    /// a wrong item becomes focused.
    /// <para></para>
    /// We need to keep focus correctly on the selected item, furthermore, when multi-selection appears
    /// this issue causes the jump of current scroll.
    /// Because of this we have to implement logic for srolling.
    /// </summary>
    protected override void OnSelectionChanged(SelectionChangedEventArgs e)
    {
        // Correctly handles behavior on ComboboxItem selection.
        if (IsDropDownOpen && MultiSelection.GetIsEnabled(this))
        {
            // The offset is read before base processing so that the scroll can be put back
            // afterwards, whatever the base did to it.
            var verticalOffset = PART_ScrollViewer?.VerticalOffset ?? 0;

            base.OnSelectionChanged(e);

            // Exactly one item added or exactly one removed is a single toggle, and that item
            // stays highlighted and focused; any other change only has its scroll restored.
            if (e.AddedItems.Count == 1
                && e.RemovedItems.Count == 0)
            {
                new ComboBoxInternalApi(this).HightlightItem(e.AddedItems[0]);

                (ItemContainerGenerator.ContainerFromItem(e.AddedItems[0]) as ComboBoxItem)?.Focus();
            }
            else if (e.AddedItems.Count == 0
                && e.RemovedItems.Count == 1)
            {
                new ComboBoxInternalApi(this).HightlightItem(e.RemovedItems[0]);

                (ItemContainerGenerator.ContainerFromItem(e.RemovedItems[0]) as ComboBoxItem)?.Focus();
            }

            PART_ScrollViewer?.ScrollToVerticalOffset(verticalOffset);
        }
        else
        {
            base.OnSelectionChanged(e);
        }
    }

    #endregion Selection

    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
        base.OnRenderSizeChanged(sizeInfo);

        if (PART_PopupPanel != null)
        {
            // Keeps the panel's MaxWidth in step with the control's width, using the same floor of
            // 300 as OnApplyTemplate.
            PART_PopupPanel!.MaxWidth = Math.Max(ActualWidth, 300d);
        }
    }
}

public partial class ComboBoxPublicResources : ResourceDictionary
{
    /// <summary>
    /// InitializeComponent loads the dictionary's markup, which this partial class completes.
    /// </summary>
    public ComboBoxPublicResources()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Enter and Space flip IsSelected, so a key press can deselect as well as select; Escape
    /// closes the parent combo box, which is found through reflection.
    /// </summary>
    private void OnComboBoxItemKeyDown(object sender, KeyEventArgs e)
    {
        var comboBoxItem = (ComboBoxItem)sender;
        var combobox = new ComboBoxItemInternalApi(comboBoxItem)
            .ParentComboBox;

        switch (e.Key)
        {
            case Key.Enter:
            case Key.Space:
                comboBoxItem.SetCurrentValue(ListBoxItem.IsSelectedProperty, !comboBoxItem.IsSelected);

                comboBoxItem.Focus();
                e.Handled = true;
                break;
            case Key.Escape:
                combobox.IsDropDownOpen = false;
                e.Handled = true;
                break;
        }
    }
}
