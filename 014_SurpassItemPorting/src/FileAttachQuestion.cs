/*
 * A Question record subtype that declares no members of its own.
 */
using HtmlAgilityPack;


namespace Surpass.Export.SyreRia;

public record FileAttachQuestion : Question
{
    /// <summary>
    /// With-expressions use this; the base call copies the inherited Question state.
    /// </summary>
    protected FileAttachQuestion(FileAttachQuestion original) : base(original)
    {
    }

    public FileAttachQuestion()
    {
    }
}
