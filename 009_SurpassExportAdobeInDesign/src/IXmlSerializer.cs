/*
 * Turns the root XML model into its serialized string form.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IXmlSerializer
{
    string Serialize(RootXml xml);
}
