/*
 * A Question record subtype that declares no members of its own.
 */
using HtmlAgilityPack;


namespace Surpass.Export.SyreRia;

public record DragAndDropQuestion : Question
{
    /// <summary>
    /// With-expressions use this; the base call copies the inherited Question state.
    /// </summary>
    protected DragAndDropQuestion(DragAndDropQuestion original) : base(original)
    {
    }

    public DragAndDropQuestion()
    {
    }
}
