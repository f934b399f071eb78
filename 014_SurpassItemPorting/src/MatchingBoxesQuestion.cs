/*
 * A Question record subtype that declares no fields or behavior of its own.
 */
using HtmlAgilityPack;


namespace Surpass.Export.Spreadsheet;

public record MatchingBoxesQuestion : Question
{
    /// <summary>
    /// With-expressions use this; the base call copies the inherited Question state.
    /// </summary>
    protected MatchingBoxesQuestion(MatchingBoxesQuestion original) : base(original)
    {
    }

    public MatchingBoxesQuestion()
    {
    }
}
