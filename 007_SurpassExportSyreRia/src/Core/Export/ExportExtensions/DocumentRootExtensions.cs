using HtmlAgilityPack;

namespace Surpass.Export.SyreRia.Core.Export.ExportExtensions;

internal static class DocumentRootExtensions
{
    /// <summary>
    /// Moves all top-level nodes under one syreria_html element. This gives the later XML load a
    /// single root, with QTI as the default namespace and m: as the MathML prefix.
    /// </summary>
    public static void AddDocumentRootWithNamespaces(this HtmlDocument htmlDoc)
    {
        var nodeEvsanorHtml = htmlDoc.CreateElement("syreria_html");
        nodeEvsanorHtml.SetAttributeValue("xmlns", "http://www.imsglobal.org/xsd/ims_qtiasiv1p2");
        nodeEvsanorHtml.SetAttributeValue("xmlns:m", "http://www.w3.org/1998/Math/MathML");
        nodeEvsanorHtml.AppendChildren(htmlDoc.DocumentNode.ChildNodes);

        htmlDoc.DocumentNode.RemoveAllChildren();
        htmlDoc.DocumentNode.AppendChild(nodeEvsanorHtml);
    }
}
