/*
 * Rewrites and trims <img> elements for export and lifts images out of inline formatting tags.
 * ProcessImages handles each image that has readable asset metadata and media supported on the
 * target platform: it points the image at a file under assetsBaseUrl and strips all but a few of
 * its attributes. It deletes every other image. SplitByImages rebuilds the document's top-level
 * nodes from copies, so images that sat inside font, span, b and similar tags become siblings of
 * the cut-apart tags.
 */
using HtmlAgilityPack;
using Surpass.Export.Html;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Surpass.Export.SyreRia
{
    public static class ImageExtensions
    {
        /// <summary>
        /// An image is kept only when both the metadata lookup and the platform check pass. The new
        /// src is assetsBaseUrl joined by Path.Combine with "assetId.extension", after the
        /// extension has gone through FileUtility.NormalizeExtension.
        /// </summary>
        public static void ProcessImages(this HtmlDocument htmlDoc, string assetsBaseUrl, TargetPlatform targetPlatform)
        {
            foreach (var image in htmlDoc.SelectNodesOrEmpty("//img"))
            {
                if (HtmlHelper.TryGetSurpassImageMetadata(image, out var assetId, out var extension)
                    && MediaHelper.IsSupportedMedia(extension, targetPlatform))
                {
                    extension = FileUtility.NormalizeExtension(extension);
                    var src = $"{assetId}.{extension}";
                    var newSrc = Path.Combine(assetsBaseUrl, src);
                    image.Attributes["src"].Value = newSrc;
                }
                else
                {
                    // A removed image skips the attribute filter below because it is no longer in
                    // the document.
                    image.ParentNode.RemoveChild(image);
                    continue;
                }

                image.Attributes.Remove(x => !IsAllowedAttribute(x));
            }
        }

        /// <summary>
        /// The root's children are replaced by the flattened results, so even nodes that are not
        /// split end up replaced by clones of themselves.
        /// </summary>
        public static void SplitByImages(this HtmlDocument htmlDoc)
        {
            var newNodes = htmlDoc.DocumentNode.ChildNodes
                .SelectMany(x => SplitByImages(x))
                .ToArray();

            htmlDoc.DocumentNode.ReplaceChildren(newNodes);
        }

        /// <summary>
        /// Paragraphs stay a single tag whose children are split recursively, and the listed
        /// formatting tags are cut around their images: &lt;b&gt;x&lt;img&gt;y&lt;/b&gt; yields
        /// &lt;b&gt;x&lt;/b&gt;, &lt;img&gt;, &lt;b&gt;y&lt;/b&gt;. Any other node, including
        /// images and text, is returned as a clone without looking inside, so an image inside a div
        /// or table stays where it is.
        /// </summary>
        private static IEnumerable<HtmlNode> SplitByImages(HtmlNode sourceTag)
        {
            if (!sourceTag.IsParagraph() && !sourceTag.CanSplitByImages())
            {
                yield return sourceTag.Clone();
                yield break;
            }

            var childTags = sourceTag.ChildNodes.SelectMany(x => SplitByImages(x));
            if (sourceTag.IsParagraph())
            {
                yield return sourceTag.Clone(childTags);
                yield break;
            }

            // Consecutive non-image children form one group and consecutive images another, so
            // each run of non-image content is rewrapped in exactly one copy of the tag.
            var groups = childTags.GroupAdjacent(x => !x.IsImage());
            foreach (var group in groups)
            {
                var isImage = group.First().IsImage();
                // Adjacent images share a group; each image is yielded without the surrounding
                // formatting tag.
                if (isImage)
                {
                    foreach (var image in group)
                    {
                        yield return image;
                    }
                }
                else
                {
                    yield return sourceTag.Clone(group);
                }
            }
        }

        /// <summary>
        /// src, height, width and alt are always kept, and align only with top, bottom, left or
        /// right. Any other attribute, or null, is rejected.
        /// </summary>
        private static bool IsAllowedAttribute(HtmlAttribute? attribute)
        {
            switch (attribute?.Name)
            {
                case "src":
                case "height":
                case "width":
                case "alt":
                    return true;
                case "align":
                    switch (attribute.Value)
                    {
                        case "top":
                        case "bottom":
                        case "left":
                        case "right":
                            return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Inline formatting tags that may be cut in two around an image. Images inside any other
        /// non-paragraph tag are not lifted out.
        /// </summary>
        private static bool CanSplitByImages(this HtmlNode tag)
        {
            switch (tag.Name)
            {
                case "font":
                case "span":
                case "strike":
                case "strong":
                case "sub":
                case "sup":
                case "em":
                case "b":
                case "i":
                case "s":
                case "u":
                    return true;
                default:
                    return false;
            }
        }

        private static bool IsParagraph(this HtmlNode tag)
        {
            return tag.Name == "p";
        }

        private static bool IsImage(this HtmlNode tag)
        {
            return tag.Name == "img";
        }
    }
}
