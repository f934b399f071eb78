namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// What a text suggestions source loads for: the text typed so far.
/// </summary>
public record LoadTextSuggestionsArgs(string Text);
