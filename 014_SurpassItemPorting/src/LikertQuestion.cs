/*
 * A Question record subtype with no extra members.
 */
using HtmlAgilityPack;


namespace Surpass.Export.Spreadsheet;

public record LikertQuestion : Question
{
    /// <summary>
    /// The base call copies Question state into with-expression copies.
    /// </summary>
    protected LikertQuestion(LikertQuestion original) : base(original)
    {
    }

    public LikertQuestion()
    {
    }
}
