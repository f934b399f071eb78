using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Surpass.Common.Wpf.Behaviours;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// Text box that, given a SuggestionsSource, reloads it with the typed text once typing pauses and
/// lists the suggestions in a drop-down under the box; further pages load as the list is scrolled
/// to its end. Down moves into the list, Enter or a click takes a suggestion as the text, Escape
/// closes the list.
/// </summary>
public class TextBox : System.Windows.Controls.TextBox
{
    public static readonly DependencyProperty SuggestionsSourceProperty =
        DependencyProperty.Register(nameof(SuggestionsSource), typeof(LazyItemsSource<string, LoadTextSuggestionsArgs>), typeof(TextBox),
            new PropertyMetadata(null, OnSuggestionsSourceChanged));

    private readonly Debouncer _suggestionsDebouncer = new Debouncer(300);
    private Popup? _suggestionsPopup;
    private ListBox? _suggestionsList;
    private bool _isTakingSuggestion;

    public LazyItemsSource<string, LoadTextSuggestionsArgs>? SuggestionsSource
    {
        get => (LazyItemsSource<string, LoadTextSuggestionsArgs>?)GetValue(SuggestionsSourceProperty);
        set => SetValue(SuggestionsSourceProperty, value);
    }

    private static void OnSuggestionsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var textBox = (TextBox)d;
        if (e.OldValue is INotifyCollectionChanged oldSource) oldSource.CollectionChanged -= textBox.OnSuggestionsChanged;
        if (e.NewValue is INotifyCollectionChanged newSource) newSource.CollectionChanged += textBox.OnSuggestionsChanged;
    }

    protected override void OnTextChanged(TextChangedEventArgs e)
    {
        base.OnTextChanged(e);

        // Only typing asks for suggestions: text set by a binding or taken from the list does not.
        if (SuggestionsSource is null || _isTakingSuggestion || !IsKeyboardFocused) return;

        _suggestionsDebouncer.Debounce(() => _ = SuggestionsSource?.ReloadAsync(new LoadTextSuggestionsArgs(Text)));
    }

    private void OnSuggestionsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        var list = EnsureSuggestionsList();
        // The list shows while the box or the list has the focus and there is something to show.
        _suggestionsPopup!.IsOpen = (IsKeyboardFocused || list.IsKeyboardFocusWithin) && SuggestionsSource?.Count > 0;
    }

    private ListBox EnsureSuggestionsList()
    {
        if (_suggestionsList is not null) return _suggestionsList;

        _suggestionsList = new ListBox { MaxHeight = 200 };
        _suggestionsList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(SuggestionsSource)) { Source = this });
        _suggestionsList.SetBinding(LazyLoading.LoadItemsCommandProperty,
            new Binding($"{nameof(SuggestionsSource)}.{nameof(LazyItemsSource<string, LoadTextSuggestionsArgs>.LoadNextCommand)}") { Source = this });
        LazyLoading.SetIsEnabled(_suggestionsList, true);
        _suggestionsList.PreviewMouseLeftButtonUp += OnSuggestionsListMouseUp;
        _suggestionsList.KeyDown += OnSuggestionsListKeyDown;

        _suggestionsPopup = new Popup
        {
            PlacementTarget = this,
            Placement = PlacementMode.Bottom,
            StaysOpen = false,
            Child = _suggestionsList,
        };
        _suggestionsPopup.SetBinding(MinWidthProperty, new Binding(nameof(ActualWidth)) { Source = this });
        return _suggestionsList;
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);

        if (_suggestionsPopup?.IsOpen != true) return;

        switch (e.Key)
        {
            case Key.Down:
                _suggestionsList!.SelectedIndex = 0;
                (_suggestionsList.ItemContainerGenerator.ContainerFromIndex(0) as ListBoxItem)?.Focus();
                e.Handled = true;
                break;
            case Key.Escape:
                _suggestionsPopup.IsOpen = false;
                e.Handled = true;
                break;
        }
    }

    protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
    {
        base.OnLostKeyboardFocus(e);

        // Focus moving into the list keeps it open; anywhere else closes it.
        if (_suggestionsPopup is not null
            && !(e.NewFocus is DependencyObject newFocus && _suggestionsList!.IsAncestorOf(newFocus)))
        {
            _suggestionsPopup.IsOpen = false;
        }
    }

    private void OnSuggestionsListMouseUp(object sender, MouseButtonEventArgs e)
    {
        if (ItemsControl.ContainerFromElement(_suggestionsList!, (DependencyObject)e.OriginalSource) is ListBoxItem { Content: string text })
        {
            TakeSuggestion(text);
        }
    }

    private void OnSuggestionsListKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter && _suggestionsList!.SelectedItem is string text)
        {
            TakeSuggestion(text);
            e.Handled = true;
        }
        else if (e.Key == Key.Escape)
        {
            _suggestionsPopup!.IsOpen = false;
            Focus();
            e.Handled = true;
        }
    }

    private void TakeSuggestion(string text)
    {
        _isTakingSuggestion = true;
        try
        {
            SetCurrentValue(TextProperty, text);
            CaretIndex = text.Length;
        }
        finally
        {
            _isTakingSuggestion = false;
        }
        _suggestionsPopup!.IsOpen = false;
        Focus();
    }
}
