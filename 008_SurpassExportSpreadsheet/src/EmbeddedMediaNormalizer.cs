/*
 * Rewrites the img tags in an HTML fragment and records metadata for the media they point to.
 * Images whose id contains the embeddedImageMediaId marker are dropped. Images whose id contains
 * "-embedded" get three things: a numeric id from the text before the first hyphen, a src under
 * the prefix folder, and a metadata entry in the injected storage.
 */
using HtmlAgilityPack;

namespace Surpass.Export.Spreadsheet;

public class EmbeddedMediaNormalizer : IEmbeddedMediaNormalizer
{
    private readonly IMediaMetadataStorage _mediaMetadataStorage;

    public EmbeddedMediaNormalizer(IMediaMetadataStorage mediaMetadataStorage)
    {
        _mediaMetadataStorage = mediaMetadataStorage;
    }

    public string NormalizeAndSaveEmbeddedMedia(string content, string prefix = "media")
    {
        // load content to HtmlAgilityPack
        var html = new HtmlDocument();
        html.LoadHtml(content);

        // find all images
        var nodes = html.DocumentNode.SelectNodes("//img");
        if (nodes == null)
        {
            // With no img element, the input is returned untouched instead of being re-serialized
            // by the parser.
            return content;
        }

        foreach (HtmlNode node in nodes)
        {
            // This check must come first, because such ids also contain "-embedded" and
            // GetEmbeddedMediaId would otherwise try to parse them.
            if (IsNuxeoEmbeddedImage(node))
            {
                node.Remove(); // <- in this case we remove the image
                continue;
            }

            long? mediaId = GetEmbeddedMediaId(node);

            // <- in this case we change url, get name and save metadata
            string? src = GetAttributeValue(node, "src");
            string? alt = GetAttributeValue(node, "alt");
            // Images lacking either the id marker or a src are left as they are. Example: id
            // "42-embedded", src "img/a.png" and no alt give src "media/42.png" and metadata with
            // extension "png" and name "42".
            if (mediaId != null && src != null)
            {
                string fileExtension = Path.GetExtension(src).Replace(".", "");
                // Path.Combine may join with a backslash, so it is turned into '/' to keep a
                // URL-style path.
                node.SetAttributeValue("src", Path.Combine(prefix, $"{mediaId}.{fileExtension}").Replace('\\', '/'));

                MediaMetadata metadata = new() { FileExtension = fileExtension, Name = alt ?? mediaId.Value.ToString() };
                _mediaMetadataStorage.SetData(mediaId.Value, metadata);
            }
        }

        return html.DocumentNode.InnerHtml;
    }

    private static bool IsNuxeoEmbeddedImage(HtmlNode node)
    {
        string? id = GetAttributeValue(node, "id");
        return id != null && id.Contains("-embeddedImageMediaId-nuxeo");
    }

    private static long? GetEmbeddedMediaId(HtmlNode node)
    {
        string? id = GetAttributeValue(node, "id");
        // long.Parse throws when the text before the first hyphen is not a number.
        return id != null && id.Contains("-embedded")
            ? long.Parse(id[..id.IndexOf("-")])
            : null;
    }

    private static string? GetAttributeValue(HtmlNode node, string attributeName)
    {
        // Sentinel that lets a missing attribute come back as null.
        const string valueIfNotFound = "default";
        string value = node.GetAttributeValue(attributeName, valueIfNotFound);

        return value == valueIfNotFound ? null : value;
    }
}
