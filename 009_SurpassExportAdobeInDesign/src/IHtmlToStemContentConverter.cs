/*
 * Converts HTML into stem text elements, ending with a carriage return by default.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IHtmlToStemContentConverter
{
    IReadOnlyList<StemTextXml> Convert(string html, bool addTrailingCarriageReturn = true);
}
