using System.Xml;

namespace Surpass.Export;

internal static class XmlHelper
{
    /// <summary>
    ///     Loads an XML stream into an XML document.
    /// </summary>
    /// <param name="source">The Stream to read to XmlDocument</param>
    /// <returns>A new XML document containing the data from stream</returns>
    public static async Task<XmlDocument> LoadXmlAsync(Stream source)
    {
        // leaveOpen keeps the caller's stream open, and the caller still owns and disposes it. The
        // Seek below needs a seekable stream.
        using var reader = new StreamReader(source, detectEncodingFromByteOrderMarks: true, leaveOpen: true);
        source.Seek(0, SeekOrigin.Begin);

        // In .NetStandard 2.0 source.Position is pushed to
        // the end of the stream after reading
        var xmlString = await reader.ReadToEndAsync()
            .ConfigureAwait(false);

        var doc = new XmlDocument();
        doc.LoadXml(xmlString);

        return doc;
    }
}
