/*
 * Strips xmlns and "xmlns:"-prefixed attributes from every element in the document.
 */
using HtmlAgilityPack;
using System.Linq;

namespace Surpass.Export.SyreRia
{
    public static class NamespaceExtensions
    {
        public static void RemoveNamespaces(this HtmlDocument htmlDoc)
        {
            // The attributes are gathered into an array first because removing them changes the
            // collections being enumerated.
            foreach (var attribute in htmlDoc.SelectNodesOrEmpty("//*").SelectMany(x => x.Attributes.Where(IsNamespace)).ToArray())
            {
                attribute.Remove();
            }
        }

        private static bool IsNamespace(HtmlAttribute attribute) => attribute.Name == "xmlns" || attribute.Name.StartsWith("xmlns:");
    }
}
