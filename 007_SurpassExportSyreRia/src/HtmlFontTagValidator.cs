using HtmlAgilityPack;
using JetBrains.Annotations;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public static class HtmlFontTagValidator
{
    private static readonly string[] _supportedAttributes = ["bgcolor", "color", "face", "size"];

    /// <summary>
    /// Warns about what the export drops from a font: attributes other than bgcolor, color, face
    /// and size, and a size that cannot be converted to points.
    /// </summary>
    public static IEnumerable<ErrorMessage> Validate(HtmlNode font, string componentName)
    {
        if (font.Name != "font") throw new ArgumentException("Node is not <font> tag.");

        if (font.Attributes.Any(a => !_supportedAttributes.Contains(a.Name)))
            yield return new ErrorMessage(ErrorLevel.Warning,
                $"{componentName}: the attributes of tag \"<font>\" other than bgcolor, color, face and size are not supported, they will be suppressed");

        var size = font.Attributes["size"];
        if (size != null && !double.TryParse(size.Value, out _) && !HtmlSizeConverter.TryConvertToPoints(size.Value, out _))
            yield return new ErrorMessage(ErrorLevel.Warning,
                $"{componentName}: the size of tag \"<font>\" is not supported, it will be suppressed");
    }
}
