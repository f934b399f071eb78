/*
 * Option-choice question record adding table HTML, option labelling, an optional selection cap,
 * and partial-mark and exclusive-option flags.
 */
namespace Surpass.Export.SyreRia;

public record MultipleResponseQuestion : OptionsChoiceQuestion
{
    public string TableOptionsHtml { get; init; }

    public bool AddLabelsToOptions { get; init; }

    public int? MaxSelections { get; init; }

    public bool PartialMarks { get; init; }

    public bool ExclusiveOptionEnabled { get; init; }

    public MultipleResponseQuestion() { }
}
