/*
 * Abstract base record holding the options (empty by default), answer width ratio and
 * randomisation flag for option-choice questions.
 */
using System.Collections.Generic;

namespace Surpass.Export.SyreRia;

public abstract record OptionsChoiceQuestion : Question
{
    public IEnumerable<ItemOption> Options { get; set; } = [];
    public AnswerWidthRatio? AnswerWidthRatio { get; set; }
    public bool? Randomise { get; init; }
}
