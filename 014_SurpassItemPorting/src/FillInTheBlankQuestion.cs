/*
 * A Question record subtype that adds no fields, properties or methods.
 */
using HtmlAgilityPack;


namespace Surpass.Export.SyreRia;

public record FillInTheBlankQuestion : Question
{
    /// <summary>
    /// With-expressions use this; the base call copies the inherited Question state.
    /// </summary>
    protected FillInTheBlankQuestion(FillInTheBlankQuestion original) : base(original)
    {
    }

    public FillInTheBlankQuestion()
    {
    }
}
