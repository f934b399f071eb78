/*
 * An OptionsChoiceQuestion subtype that adds no fields or behavior.
 */
using HtmlAgilityPack;


namespace Surpass.Export.Spreadsheet;

public record EitherOrQuestion : OptionsChoiceQuestion
{
    /// <summary>
    /// With-expressions use this; the base call copies the option-choice state.
    /// </summary>
    protected EitherOrQuestion(EitherOrQuestion original) : base(original)
    {
    }

    public EitherOrQuestion()
    {
    }
}
