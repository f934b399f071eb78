/*
 * A single-answer option question, with optional table-layout HTML and an option-label flag.
 */
namespace Surpass.Export.Spreadsheet;

public record MultipleChoiceQuestion : OptionsChoiceQuestion
{
    public string? TableOptionsHtml { get; init; }

    public bool AddLabelsToOptions { get; init; }
}
