/*
 * Flattens ul, ol and dl lists into runs of paragraphs placed where each list stood. Each direct
 * li, dd or dt child becomes one <p>: list items get a bullet prefix, definitions a left margin,
 * and terms bold text. Any other child of a list is discarded along with the list.
 */
using HtmlAgilityPack;
using System.Linq;

namespace Surpass.Export.SyreRia
{
    public static class ListExtensions
    {
        public static void TransformLists(this HtmlDocument htmlDoc)
        {
            // Lists are collected first and processed innermost first, so an outer list is
            // processed after its inner lists have been flattened.
            var lists = htmlDoc.SelectNodesOrEmpty("//ul|//ol|//dl").Reverse().ToArray();
            foreach (var list in lists)
            {
                var listItems = list.ChildNodes.Where(IsListItem).ToArray();
                foreach (var listItem in listItems)
                {
                    var paragraph = listItem.TransformListItemToParagraph();
                    list.ParentNode.InsertBefore(paragraph, list);
                }

                // Removing the list also discards every child that is not li, dd or dt.
                list.Remove();
            }
        }

        /// <summary>
        /// Works on a clone, whose content moves into the new paragraph. It first unwraps &lt;p&gt;
        /// elements inside the item so paragraphs never nest; this also merges paragraphs produced
        /// earlier from inner lists into this item's one paragraph.
        /// </summary>
        private static HtmlNode TransformListItemToParagraph(this HtmlNode listItem)
        {
            listItem = listItem.Clone();
            listItem.RemoveParagraphs();

            var paragraph = listItem.OwnerDocument.CreateElement("p");
            switch (listItem.Name)
            {
                case "li":
                    // A text node holding the bullet character U+2022 followed by a space.
                    var bullet = HtmlNode.CreateNode("&#x2022; ");
                    paragraph.AppendChild(bullet);
                    paragraph.AppendChildren(listItem.ChildNodes);
                    break;

                case "dd":
                    paragraph.SetAttributeValue("style", "margin-left: 5pt");
                    paragraph.AppendChildren(listItem.ChildNodes);
                    break;

                case "dt":
                    var boldElement = listItem.OwnerDocument.CreateElement("b");
                    boldElement.AppendChildren(listItem.ChildNodes);
                    paragraph.AppendChild(boldElement);
                    break;
            }

            return paragraph;
        }

        private static void RemoveParagraphs(this HtmlNode listItem)
        {
            foreach (var paragraph in listItem.SelectNodesOrEmpty(".//p").ToArray())
            {
                // keepGrandChildren leaves each paragraph's content in place while removing the
                // <p> itself.
                paragraph.ParentNode.RemoveChild(paragraph, keepGrandChildren: true);
            }
        }

        private static bool IsListItem(HtmlNode tag)
        {
            switch (tag.Name)
            {
                case "li":
                case "dd":
                case "dt":
                    return true;
                default:
                    return false;
            }
        }
    }
}
