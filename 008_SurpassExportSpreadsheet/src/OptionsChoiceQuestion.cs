namespace Surpass.Export.Spreadsheet;

/// <summary>
/// A question answered by choosing among options.
/// </summary>
public abstract record OptionsChoiceQuestion : Question
{
    public bool? Randomise { get; init; }

    public IEnumerable<ItemOption> Options { get; init; } = Array.Empty<ItemOption>();

    public AnswerWidthRatio? AnswerWidthRatio { get; set; }
}
