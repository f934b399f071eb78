/*
 * Converts an HTML fragment into serialized flows plus the image files it references. Export first
 * adapts the HTML with settings derived from the export settings, then reads the image sources for
 * media entries and splits the top-level nodes into flows. With embedded media the whole fragment
 * becomes one flow. Otherwise each paragraph holding an image gets its own flow carrying its
 * paragraph styles, and other nodes are grouped into material where tables and hosted images
 * become separate entries.
 */
using System.Xml;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;
using Serialization = Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia
{
    public class HtmlExporter
    {
        private readonly ExportSettings _settings;
        private readonly bool _keepTextStyles;
        private readonly HtmlAdapter _htmlAdapter;

        public HtmlExporter(ExportSettings settings, bool keepTextStyles)
        {
            _settings = settings;
            _keepTextStyles = keepTextStyles;
            // Text styles and paragraph margins are removed only when the settings ask for it and
            // the item does not keep its text styles.
            _htmlAdapter = new HtmlAdapter(new HtmlAdaptationSettings
            {
                TargetPlatform = _settings.TargetPlatform,
                RemoveTextStyles = _settings.Html.RemoveTextStyles && !_keepTextStyles,
                RemoveParagraphMargins = _settings.Html.RemoveTextStyles && !_keepTextStyles,
                AssetsBaseUrl = new(_settings.AssetsLocalPath)
            });
        }

        public HtmlExportResult Export(string html)
        {
            var htmlNode = _htmlAdapter.Adapt(html).DocumentElement;
            var htmlSubNodes = htmlNode.ChildNodes.Cast<XmlNode>();
            var mediaFiles = GetMediaEntries(htmlNode);
            return new(BuildHtmlFlows(htmlSubNodes).ToArray(), mediaFiles.ToArray());
        }

        private IEnumerable<MediaFile> GetMediaEntries(XmlNode htmlNode)
        {
            var imgSources = htmlNode.SelectImages().Select(img => img.Attributes!["src"]!.Value);
            foreach (var source in imgSources)
            {
                // Image file names must be integers, since the name without its extension is
                // parsed as a long: 42.png gives 42, and any other name makes long.Parse throw.
                var fileCreated = long.Parse(Path.GetFileNameWithoutExtension(source));
                // A configured maximum height wraps the file in a ResizedMediaFile; with none it
                // stays a plain MediaFile.
                yield return _settings.ImageMaxHeight is null
                    ? new MediaFile(source, fileCreated)
                    : new ResizedMediaFile(new MediaFile(source, fileCreated),
                        new MediaScaling(_settings.ImageMaxHeight!.Value));
            }

        }

        private IEnumerable<Serialization.Flow> BuildHtmlFlows(IEnumerable<XmlNode> adaptedHtml)
        {
            if (_settings.EmbedMedia)
            {
                yield return CreateMaterial(adaptedHtml).ToFlow();
            }
            else
            {
                // Consecutive nodes are grouped by whether they are image-holding paragraphs, so
                // text between such paragraphs stays together in one flow.
                var htmlItems = adaptedHtml.GroupAdjacent(x => !IsParagraphWithImg(x));
                foreach (var htmlItem in htmlItems)
                {
                    // Paragraphs containing images get exported as separate Flow entities
                    // in order to preserve their custom paragraph styles like text-alignment.
                    if (IsParagraphWithImg(htmlItem.First()))
                    {
                        var paragraph = htmlItem.Single();
                        var paragraphItems = paragraph.ChildNodes.Cast<XmlNode>();
                        // Only the paragraph's children go into the material; the paragraph
                        // element itself supplies the styles applied to the flow.
                        yield return CreateMaterial(paragraphItems).ToFlow().ApplyParagraphStyles(paragraph);
                    }
                    else
                    {
                        yield return CreateMaterial(htmlItem).ToFlow();
                    }
                }
            }
        }

        private Serialization.MaterialType CreateMaterial(IEnumerable<XmlNode> html)
        {
            // Embedded and hosted modes differ only in how images are handled; tables become CDATA
            // extensions in both.
            var matcontent = _settings.EmbedMedia
                ? CreateMatcontentWithEmbedImages(html)
                : CreateMatcontentWithHostedImages(html, _settings.AssetsPath);

            return new Serialization.MaterialType { Matcontent = matcontent.ToList() };
        }

        private static IEnumerable<Serialization.MatcontentType> CreateMatcontentWithEmbedImages(IEnumerable<XmlNode> html)
        {
            var htmlItems = html.GroupAdjacent(x => !x.IsTable());
            foreach (var htmlItem in htmlItems)
            {
                // A run of non-table nodes becomes one HTML mattext, while a table starts its own
                // entry.
                yield return htmlItem.First().IsTable()
                    ? htmlItem.Single().ToMatextension()
                    : htmlItem.ToMattext();
            }
        }

        private static IEnumerable<Serialization.MatcontentType> CreateMatcontentWithHostedImages(IEnumerable<XmlNode> html, string hostinBaseUrl)
        {
            var htmlItems = html.GroupAdjacent(x => !x.IsTable() && !x.IsImage());
            foreach (var htmlItem in htmlItems)
            {
                if (htmlItem.First().IsTable())
                {
                    yield return htmlItem.Single().ToMatextension();
                }
                else if (htmlItem.First().IsImage())
                {
                    // Adjacent images, or an image next to a table, share a group; each becomes its
                    // own entry.
                    foreach (var node in htmlItem)
                    {
                        yield return node.IsImage() ? node.ToHostedMatimage(hostinBaseUrl) : node.ToMatextension();
                    }
                }
                else
                {
                    yield return htmlItem.ToMattext();
                }
            }
        }

        /// <summary>
        /// Images count at any depth within the paragraph, not only as direct children.
        /// </summary>
        private static bool IsParagraphWithImg(XmlNode node) => node.Name == "p" && node.SelectImages().Any();
    }

    public record HtmlExportResult(IEnumerable<Serialization.Flow> Html, IEnumerable<FileEntry> Images);
}
