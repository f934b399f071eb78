/*
 * Turns an HTML fragment into material flows plus the image files it references. HtmlAdapter first
 * rewrites the HTML into an XML document. The root's direct children are then split into flows,
 * while images are collected from any depth in the document. When media is embedded, all content
 * goes into one flow and images stay inside the HTML text. Otherwise each paragraph holding an
 * image becomes its own flow, and top-level img nodes become hosted image references. Tables are
 * always carried separately as CDATA extensions.
 */
using System.Xml;

using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

using File = System.IO.File;

namespace Surpass.Export.SyreRia;

public class HtmlExporter
{
    private readonly ExportSettings _settings;
    private readonly bool _keepTextStyles;
    private readonly HtmlAdapter _htmlAdapter;

    public HtmlExporter(ExportSettings settings, bool keepTextStyles)
    {
        _settings = settings;
        _keepTextStyles = keepTextStyles;
        // Text styles and paragraph margins are removed only when the settings ask for it and the
        // item does not keep its text styles.
        _htmlAdapter = new HtmlAdapter(new HtmlAdaptationSettings
        {
            TargetPlatform = _settings.TargetPlatform,
            RemoveTextStyles = _settings.Html.RemoveTextStyles && !_keepTextStyles,
            RemoveParagraphMargins = _settings.Html.RemoveTextStyles && !_keepTextStyles,
            AssetsBaseUrl = new string(_settings.AssetsLocalPath)
        });
    }

    public HtmlExportResult Export(string html)
    {
        var adaptedHtml = _htmlAdapter.Adapt(html);
        var adaptedHtmlNode = adaptedHtml.DocumentElement!;

        var adaptedHtmlNodes = adaptedHtmlNode.ChildNodes.Cast<XmlNode>();
        // GetMediaEntries is lazy. Its parsing, and any error it throws, happens at the ToArray
        // call below.
        var media = GetMediaEntries(adaptedHtmlNode);

        return new HtmlExportResult(
            BuildHtmlFlows(adaptedHtmlNodes).ToArray(),
            media.ToArray()
        );
    }

    private IEnumerable<MediaFile> GetMediaEntries(XmlNode htmlNode)
    {
        var srcEntries = htmlNode.SelectImages()
            .Select(img => img.Attributes!["src"]!.Value);

        foreach (var src in srcEntries)
        {
            // The image file name without its extension must parse as a long, such as "123" from
            // "img/123.png"; otherwise long.Parse throws a FormatException.
            var id = long.Parse(Path.GetFileNameWithoutExtension(src));
            // When a maximum image height is set, each file is wrapped so it can be resized to
            // that height.
            yield return _settings.ImageMaxHeight is null
                ? new MediaFile(src, id)
                : new ResizedMediaFile(new(src, id), new(_settings.ImageMaxHeight.Value));
        }
    }

    IEnumerable<Flow> BuildHtmlFlows(IEnumerable<XmlNode> adaptedHtml)
    {
        if (_settings.EmbedMedia)
        {
            yield return CreateMaterial(adaptedHtml).ToFlow();
        }
        else
        {
            // Runs of ordinary nodes are grouped so that image paragraphs can be told apart from
            // everything else.
            var groups = adaptedHtml.GroupAdjacent(x => !IsParagraphWithImg(x));

            foreach (var group in groups)
            {
                if (IsParagraphWithImg(group.First()))
                {
                    // Single requires the image paragraph's group to hold exactly one node.
                    var imageParagraph = group.Single();
                    var images = imageParagraph.ChildNodes.Cast<XmlNode>();
                    // The paragraph's own children become the material, and its align and style
                    // are applied to the resulting flow.
                    yield return CreateMaterial(images).ToFlow().ApplyParagraphStyles(imageParagraph);
                }
                else
                {
                    yield return CreateMaterial(group).ToFlow();
                }
            }
        }
    }

    private MaterialType CreateMaterial(IEnumerable<XmlNode> html)
    {
        var matcontents = _settings.EmbedMedia
            ? CreateMatcontentWithEmbedImages(html)
            : CreateMatcontentWithHostedImages(html, _settings.AssetsPath);

        return new MaterialType
        {
            Matcontent = matcontents.ToList()
        };
    }

    private static IEnumerable<MatcontentType> CreateMatcontentWithEmbedImages(
        IEnumerable<XmlNode> html)
    {
        var groups = html.GroupAdjacent(x => !x.IsTable());

        foreach (var group in groups)
        {
            if (group.First().IsTable())
            {
                var table = group.Single();
                yield return table.ToMatextension();
            }
            else
            {
                yield return group.ToMattext();
            }
        }
    }

    private static IEnumerable<MatcontentType> CreateMatcontentWithHostedImages(
        IEnumerable<XmlNode> html,
        string hostinBaseUrl)
    {
        // Only img nodes at this top level become hosted images. An img nested inside other
        // elements stays in the surrounding mattext HTML.
        var groups = html.GroupAdjacent(x => !x.IsTable() && !x.IsImage());

        foreach (var group in groups)
        {
            if (group.First().IsTable())
            {
                var table = group.Single();
                yield return table.ToMatextension();
            }
            else if (group.First().IsImage())
            {
                var image = group.Single();
                yield return image.ToHostedMatimage(hostinBaseUrl);
            }
            else
            {
                yield return group.ToMattext();
            }
        }
    }

    private static bool IsParagraphWithImg(XmlNode node) =>
        node.Name == "p" && node.SelectImages().Any();
}
