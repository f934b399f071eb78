/*
 * Serializes a questestinterop object graph to XML text, writing a DOCTYPE first and declaring the
 * syreria and m prefixes, then returns the text as UTF-8 bytes in a memory stream.
 */
namespace Surpass.Export.SyreRia.Serialization;

using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

public class XmlSerializer : IXmlSerializer
{

    public MemoryStream Serialize(QuestestinteropType questestinterop)
    {
        var compileXmlString = new StringBuilder();
        System.Xml.Serialization.XmlSerializer serializer = new(typeof(QuestestinteropType));

        XmlSerializerNamespaces ns = new();
        ns.Add("syreria", "http://www.testvendor.example/schemas");
        ns.Add("m", "http://www.w3.org/1998/Math/MathML");

        // A writer over a StringBuilder would declare utf-16, which would not match the UTF-8
        // bytes returned below.
        XmlWriterSettings settings = new()
        {
            OmitXmlDeclaration = true
        };

        using (var writer = XmlWriter.Create(compileXmlString, settings))
        {
            // The DOCTYPE has to be written before Serialize emits the root element.
            writer.WriteDocType("questestinterop", null, "syreria_full.dtd", null);
            serializer.Serialize(writer, questestinterop, ns);

            var xmlString = compileXmlString.ToString();
            // The new stream starts at position 0, so callers can read it without rewinding.
            return new MemoryStream(Encoding.UTF8.GetBytes(xmlString));
        }
    }
}
