/*
 * Turns each <br> into a paragraph boundary by splitting its enclosing paragraph in two. Line
 * breaks directly under the document root first become empty paragraphs. For every other break,
 * the ancestors up to the nearest <p> are collected innermost first; if there is no such <p>, the
 * top-level ancestor is wrapped in a new one. Each ancestor is then split at the break, and the
 * content after it is rebuilt as a matching chain of copied tags. That copied paragraph is
 * inserted right after the original, and MoveStyles decides which spacing styles each half keeps.
 */
using HtmlAgilityPack;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Surpass.Export.SyreRia
{
    public static partial class LineBreakExtensions
    {
        public static void TransformLineBreaksToParagraphs(this HtmlDocument htmlDoc)
        {
            htmlDoc.TransformRootLineBreaksNodesToParagraphs();
            // The breaks are snapshotted because the loop moves and removes nodes, and each pass
            // works on the tree as the previous break left it.
            foreach (var lineBreak in htmlDoc.SelectNodesOrEmpty("//br").ToArray())
            {
                var parentLine = new List<HtmlNode>();
                var paragraphParent = lineBreak.FindParagraphParent(parentLine);
                // FindParagraphParent returns null when no <p> encloses the break, and parentLine
                // then ends with the document root.
                if (paragraphParent is null || paragraphParent.Name != "p")
                {
                    paragraphParent = parentLine.WrapContentWithParagraph(htmlDoc);
                }

                // prevParent starts as an empty detached paragraph, so it is never prepended.
                // newParent starts detached so it matches no child in the first split, where the
                // break itself is the split point.
                var prevParent = htmlDoc.CreateElement("p");
                var newParent = htmlDoc.CreateElement("p");

                // Walks innermost first. Each level's copy receives the children after the break,
                // or after the previous level's node, and the copy from the level below is
                // prepended when it holds anything. For <p>a<span>b<br>c</span>d</p>, the span
                // copy gets c and the paragraph copy gets that span then d, giving
                // <p>a<span>b</span></p><p><span>c</span>d</p>.
                foreach (var node in parentLine)
                {
                    var newNode = htmlDoc.CreateElement(node.Name);

                    if (node.Attributes.Count > 0)
                    {
                        newNode.MoveStyles(node);
                    }

                    node.SplitSiblings(newParent, newNode, lineBreak);

                    if (prevParent.HasChildNodes)
                    {
                        newNode.PrependChild(prevParent);
                    }

                    prevParent = newNode;
                    newParent = node;
                }

                // prevParent is now the copy of the paragraph. It is inserted even when empty, so
                // a break at the end of a paragraph still yields an empty paragraph after it.
                paragraphParent.ParentNode.InsertAfter(prevParent, paragraphParent);
            }
        }

        /// <summary>
        /// Only direct children of the root are affected; each such break becomes an empty
        /// &lt;p&gt; in its place.
        /// </summary>
        private static void TransformRootLineBreaksNodesToParagraphs(this HtmlDocument htmlDoc)
        {
            foreach (var rootLineBreak in htmlDoc.DocumentNode.ChildNodes.Where(x => x.Name == "br").ToArray())
            {
                var paragraph = htmlDoc.CreateElement("p");
                htmlDoc.DocumentNode.ReplaceChild(paragraph, rootLineBreak);
            }
        }

        /// <summary>
        /// Recurses upward, adding every ancestor and also the &lt;p&gt; when found. At the
        /// document root, whose parent is null, it returns null with the root as the list's last
        /// entry.
        /// </summary>
        private static HtmlNode? FindParagraphParent(this HtmlNode breakNode, List<HtmlNode> parentLine)
        {
            var parent = breakNode.ParentNode;
            if (parent is null)
            {
                return null;
            }

            if (parent.Name != "p")
            {
                parentLine.Add(parent);
                return parent.FindParagraphParent(parentLine);
            }

            parentLine.Add(parent);
            return parent;
        }

        /// <summary>
        /// Returns the new paragraph and also appends it to parentLine, so the split loop treats it
        /// as the outermost level of the path.
        /// </summary>
        private static HtmlNode WrapContentWithParagraph(this List<HtmlNode> parentLine, HtmlDocument htmlDoc)
        {
            var node = parentLine.Last();
            var paragraph = htmlDoc.CreateElement("p");

            // When the walk reaches the document root, the root is left out and the top-level
            // ancestor is moved into the new paragraph, which takes its place in the root.
            if (node.Name == "#document")
            {
                parentLine.Remove(node);
                node.InsertBefore(paragraph, parentLine.Last());
                node.RemoveChild(parentLine.Last());
                node = parentLine.Last();
            }

            paragraph.AppendChild(node);
            parentLine.Add(paragraph);
            return parentLine.Last();
        }

        /// <summary>
        /// Children before the split point stay, the break itself is removed, and every later child
        /// moves to newNode in order. The children are copied with ToList because they are removed
        /// while iterating.
        /// </summary>
        private static void SplitSiblings(this HtmlNode parentNode, HtmlNode prevParentNode, HtmlNode newNode, HtmlNode currentBreak)
        {
            var appendToNew = false;
            foreach (var child in parentNode.ChildNodes.ToList())
            {
                if (child == currentBreak)
                {
                    appendToNew = true;
                    parentNode.RemoveChild(child);
                }
                else if (child == prevParentNode)
                {
                    appendToNew = true;
                }
                else if (appendToNew)
                {
                    parentNode.RemoveChild(child);
                    newNode.AppendChild(child);
                }
            }
        }

        /// <summary>
        /// Copies every attribute onto the new second half, then removes text-indent and margin-top
        /// from the copy and margin-bottom from the original. For "margin-top: 4pt; margin-bottom:
        /// 2pt; color: red", the second half keeps "margin-bottom: 2pt; color: red" and the first
        /// keeps "margin-top: 4pt; color: red".
        /// </summary>
        private static void MoveStyles(this HtmlNode recipientNode, HtmlNode originalNode)
        {
            recipientNode.Attributes.AddRange(originalNode.Attributes.Select(x => x.Clone()));

            var styleAttributeRecipient = recipientNode.Attributes["style"];
            if (styleAttributeRecipient is not null)
            {
                styleAttributeRecipient.Value = MarginTopStylesRegex()
                    .Replace(TextIndentStylesRegex().Replace(styleAttributeRecipient.Value, string.Empty), string.Empty);

                if (string.IsNullOrWhiteSpace(styleAttributeRecipient.Value))
                {
                    recipientNode.Attributes.Remove(styleAttributeRecipient);
                }
            }

            var styleAttributeOriginal = originalNode.Attributes["style"];
            if (styleAttributeOriginal is not null)
            {
                styleAttributeOriginal.Value = MarginBottomStylesRegex().Replace(styleAttributeOriginal.Value, string.Empty);

                if (string.IsNullOrWhiteSpace(styleAttributeOriginal.Value))
                {
                    originalNode.Attributes.Remove(styleAttributeOriginal);
                }
            }
        }

        /// <summary>
        /// Each pattern removes one declaration up to its semicolon, together with the surrounding
        /// whitespace. An empty result makes MoveStyles drop the style attribute.
        /// </summary>
        [GeneratedRegex(@"\s*text-indent?\s*:\s*[^;]*;?\s*")]
        private static partial Regex TextIndentStylesRegex();

        [GeneratedRegex(@"\s*margin-top?\s*:\s*[^;]*;?\s*")]
        private static partial Regex MarginTopStylesRegex();

        [GeneratedRegex(@"\s*margin-bottom?\s*:\s*[^;]*;?\s*")]
        private static partial Regex MarginBottomStylesRegex();
    }
}
