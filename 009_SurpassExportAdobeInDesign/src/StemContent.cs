/*
 * Serializable building blocks for formatted text: inline text runs, whose style is given only by
 * their subclass, and numbered or bulleted lists of list items.
 */
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

public abstract class InlineContent
{
}

public abstract class TextBase : InlineContent
{
    /// <summary>
    /// Serialized as the element's text content rather than as a child element or attribute.
    /// </summary>
    [XmlText]
    public string Text { get; set; } = string.Empty;
}

/// <summary>
/// The style subclasses carry no data; the runtime type alone tells which formatting applies.
/// </summary>
public sealed class DefaultText : TextBase
{
}

public sealed class BoldText : TextBase
{
}

public sealed class ItalicText : TextBase
{
}

public sealed class UnderlineText : TextBase
{
}

public sealed class BoldItalicText : TextBase
{
}

public sealed class BoldUnderlineText : TextBase
{
}

public sealed class ItalicUnderlineText : TextBase
{
}

public sealed class BoldItalicUnderlineText : TextBase
{
}

public sealed class NumberedListXml : InlineContent
{
    /// <summary>
    /// Each entry is written as a repeated listItem element directly under the list element.
    /// </summary>
    [XmlElement("listItem")]
    public List<ListItemXml> Items { get; set; } = new();
}

public sealed class UnorderedListXml : InlineContent
{
    [XmlElement("listItem")]
    public List<ListItemXml> Items { get; set; } = new();
}

/// <summary>
/// A block of stem, option or shared content: a text paragraph run list or a media reference.
/// </summary>
public abstract class StemContent
{
}
