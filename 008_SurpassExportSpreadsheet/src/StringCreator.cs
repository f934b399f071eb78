/*
 * Builds the file names, media paths, img tags and "|"-joined lists used across the export. Every
 * media path it builds lies under the "media" folder.
 */
namespace Surpass.Export.Spreadsheet;

public static class StringCreator
{
    private static readonly string prefix = "media";

    public static string CreateFilename(long id, string fileExtension)
    {
        // The extension "urls" is written as xml, so id 7 gives "7.xml"; any other extension is
        // kept, e.g. "12.png".
        string extension = fileExtension == "urls" ? "xml" : fileExtension;
        return $"{id}.{extension}";
    }

    public static string CreateMediaPath(long id, string fileExtension)
    {
        string filename = CreateFilename(id, fileExtension);
        // Path.Combine uses the platform's directory separator.
        return Path.Combine(prefix, filename);
    }

    public static string CreateImgTag(long id, MediaMetadata mediaMetadata)
    {
        return $"<img src=\"{CreateMediaPath(id, mediaMetadata.FileExtension)}\" alt=\"{mediaMetadata.Name}\">";
    }

    public static string CreateArrayWithSeparator<T>(IEnumerable<T> parts)
    {
        return string.Join("|", parts);
    }

    public static string WrapIntoParagraph(string str) => "<p>" + str + "</p>";
}
