/*
 * Interfaces that turn item parts into spreadsheet cell text, plus content sanitizing and the tag
 * row.
 */
namespace Surpass.Export.Spreadsheet;

public interface IMultimediaComponentFormatter
{
    /// <summary>
    /// Takes any number of components, so a single cell can hold several.
    /// </summary>
    string Format(params MultimediaComponent[] media);
}

public interface INotEmbeddedMediaFormatter
{
    string Format(Media media);
}

public interface IEmbeddedMediaNormalizer
{
    string NormalizeAndSaveEmbeddedMedia(string content, string prefix = "media");
}

public interface ISourceMaterialFormatter
{
    string Format(IEnumerable<Media> medias);
}

public interface IEnemyItemsFormatter
{
    string Format(IEnumerable<EnemyItem> items);
}

public interface IToolFormatter
{
    ToolData Format(ItemTool tool);
}

public interface IItemContentSanitizer
{
    /// <summary>
    /// Returns nothing; the changes are made to the item that is passed in.
    /// </summary>
    void SanitizeContent(Item item);
}

public interface ITagsExporter
{
    TagsRow Export(Item item);
}
