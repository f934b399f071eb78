using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace Surpass.Wpf.Controls;

/// <summary>
/// Gets a batch of text suggestions for the given text.
/// </summary>
/// <param name="text">The text to get suggestions for.</param>
/// <param name="skip">The number of suggestions to skip.</param>
/// <param name="cancellationToken">The cancellation token.</param>
public delegate Task<Batch<string>> GetTextSuggestionsDelegate(string text, int skip, CancellationToken cancellationToken);

/// <summary>
///     Interaction logic for XamlAutoSuggestBox.xaml
/// </summary>
[TemplatePart(Name = "PART_TextBox", Type = typeof(XamlPasteTextBox))]
[TemplatePart(Name = "PART_SuggestionsList", Type = typeof(ListBox))]
[TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
public partial class XamlAutoSuggestBox : Control
{
    #region Dependency Properties
    /// <summary>
    /// Identifies the SuggestionBatchSize dependency property.
    /// </summary>
    public static readonly DependencyProperty SuggestionBatchSizeProperty =
        DependencyProperty.Register(nameof(SuggestionBatchSize), typeof(int), typeof(XamlAutoSuggestBox),
            new PropertyMetadata(DefaultSuggestionBatchSize));

    /// <summary>
    /// Identifies the GetTextSuggestions dependency property.
    /// </summary>
    public static readonly DependencyProperty GetTextSuggestionsProperty =
        DependencyProperty.Register(nameof(GetTextSuggestions), typeof(GetTextSuggestionsDelegate),
            typeof(XamlAutoSuggestBox));

    /// <summary>
    /// Identifies the OnSubmitSuggestion dependency property.
    /// </summary>
    public static readonly DependencyProperty OnSubmitSuggestionProperty =
        DependencyProperty.Register(nameof(OnSubmitSuggestion), typeof(SubmitSuggestionHandler),
            typeof(XamlAutoSuggestBox));

    /// <summary>
    /// Identifies the XamlPasteTextBox dependency property.
    /// </summary>
    public static readonly DependencyProperty XamlPasteTextBoxProperty =
        DependencyProperty.Register(nameof(XamlPasteTextBox), typeof(XamlPasteTextBox), typeof(XamlAutoSuggestBox));

    /// <summary>
    /// Identifies the IsPopupOpen dependency property.
    /// </summary>
    public static readonly DependencyProperty IsPopupOpenProperty =
        DependencyProperty.Register(nameof(IsPopupOpen), typeof(bool), typeof(XamlAutoSuggestBox),
            new PropertyMetadata(false));

    /// <summary>
    /// Identifies the SuggestionsList dependency property.
    /// </summary>
    public static readonly DependencyProperty SuggestionsListProperty =
        DependencyProperty.Register(nameof(SuggestionsList), typeof(ListBox), typeof(XamlAutoSuggestBox));

    /// <summary>
    /// Identifies the Popup dependency property.
    /// </summary>
    public static readonly DependencyProperty PopupProperty =
        DependencyProperty.Register(nameof(Popup), typeof(Popup), typeof(XamlAutoSuggestBox));
    #endregion Dependency Properties

    #region Properties
    /// <summary>
    /// Gets or sets the suggestion batch size.
    /// </summary>
    public int SuggestionBatchSize
    {
        // Unset, this reads DefaultSuggestionBatchSize from the property metadata; no range is
        // enforced, so zero or negative values reach callers unchanged.
        get => (int)GetValue(SuggestionBatchSizeProperty);
        set => SetValue(SuggestionBatchSizeProperty, value);
    }

    /// <summary>
    /// Gets or sets the delegate to get text suggestions.
    /// </summary>
    public GetTextSuggestionsDelegate? GetTextSuggestions
    {
        // Null when no source is assigned; callers must check before invoking, since a null
        // delegate means no suggestions can be fetched.
        get => (GetTextSuggestionsDelegate?)GetValue(GetTextSuggestionsProperty);
        set => SetValue(GetTextSuggestionsProperty, value);
    }

    /// <summary>
    /// Gets or sets the handler to submit a suggestion.
    /// </summary>
    public SubmitSuggestionHandler? OnSubmitSuggestion
    {
        get => (SubmitSuggestionHandler?)GetValue(OnSubmitSuggestionProperty);
        set => SetValue(OnSubmitSuggestionProperty, value);
    }

    /// <summary>
    /// Gets or sets the XamlPasteTextBox.
    /// </summary>
    public XamlPasteTextBox? XamlPasteTextBox
    {
        // Null until a text box is assigned, so code reading it must allow for its absence.
        get => (XamlPasteTextBox?)GetValue(XamlPasteTextBoxProperty);
        set => SetValue(XamlPasteTextBoxProperty, value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the popup is open.
    /// </summary>
    public bool IsPopupOpen
    {
        // Defaults to false, so the popup starts closed until code or a binding opens it.
        get => (bool)GetValue(IsPopupOpenProperty);
        set => SetValue(IsPopupOpenProperty, value);
    }

    /// <summary>
    /// Gets or sets the suggestions list.
    /// </summary>
    public ListBox? SuggestionsList
    {
        // Holds the ListBox that receives suggestion items; LoadSuggestionsBox does nothing while
        // this is null.
        get => (ListBox?)GetValue(SuggestionsListProperty);
        set => SetValue(SuggestionsListProperty, value);
    }

    /// <summary>
    /// Gets or sets the popup.
    /// </summary>
    public Popup? Popup
    {
        // Null until a popup is assigned, so code reading it must allow for its absence.
        get => (Popup?)GetValue(PopupProperty);
        set => SetValue(PopupProperty, value);
    }

    #endregion Properties


    #region Methods
    /// <summary>
    /// Loads the suggestions box with the provided batch of strings.
    /// </summary>
    /// <param name="batch">The batch of strings to load.</param>
    private void LoadSuggestionsBox(Batch<string> batch)
    {
        // The template part may not be applied yet, so a batch arriving before the template exists
        // is dropped instead of throwing.
        if (SuggestionsList is null)
        {
            return;
        }

        // clear list
        SuggestionsList.Items.Clear();
        // add new items to list
        foreach (var item in batch.Data)
        {
            // Add returns the new index, which is not needed here.
            _ = SuggestionsList.Items.Add(item);
        }
    }
    #endregion Methods
}
