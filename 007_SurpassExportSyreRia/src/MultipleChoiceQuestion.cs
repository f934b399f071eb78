/*
 * Option-choice question record adding table HTML and an option-labelling flag.
 */
namespace Surpass.Export.SyreRia;

public record MultipleChoiceQuestion : OptionsChoiceQuestion
{
    public string TableOptionsHtml { get; init; }

    public bool AddLabelsToOptions { get; init; }

    public MultipleChoiceQuestion() { }
}
