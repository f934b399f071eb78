using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Writes UTF-8 XML without indentation (InDesign imports whitespace between elements as text),
/// with line breaks as character references so the text's carriage returns read back unchanged,
/// and without the xsi and xsd namespace declarations.
/// </summary>
public class XmlSerializer : IXmlSerializer
{
    private static readonly System.Xml.Serialization.XmlSerializer _serializer = new(typeof(RootXml));

    public string Serialize(RootXml xml)
    {
        var namespaces = new XmlSerializerNamespaces([XmlQualifiedName.Empty]);
        var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), NewLineHandling = NewLineHandling.Entitize };

        using var stream = new MemoryStream();
        using (var writer = XmlWriter.Create(stream, settings))
        {
            _serializer.Serialize(writer, xml, namespaces);
        }

        return Encoding.UTF8.GetString(stream.ToArray());
    }
}
