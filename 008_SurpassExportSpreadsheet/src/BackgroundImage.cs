/*
 * Records a background image's optional height and width, with its media item created at
 * construction.
 */
namespace Surpass.Export.Spreadsheet;

public record BackgroundImage
{
    public BackgroundImage()
    {
        MediaItem = new Media();
    }

    public int? Height { get; init; }

    public int? Width { get; init; }

    public Media MediaItem { get; init; }
}
