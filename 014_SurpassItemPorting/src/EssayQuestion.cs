/*
 * A Question record subtype with no extra members.
 */
using HtmlAgilityPack;


namespace Surpass.Export.SyreRia;

public record EssayQuestion : Question
{
    /// <summary>
    /// The base call copies Question state into with-expression copies.
    /// </summary>
    protected EssayQuestion(EssayQuestion original) : base(original)
    {
    }

    public EssayQuestion()
    {
    }
}
