/*
 * Caps a media item's height at a positive MaxHeight while keeping its aspect ratio. TryScale
 * returns true only when the size must shrink.
 */
namespace Surpass.Export.Packaging;

public record MediaScaling : IMediaFileScaling
{
    public MediaScaling(int maxHeight)
    {
        if (maxHeight <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(MaxHeight), maxHeight, "MaxHeight should be greater than 0");
        }

        MaxHeight = maxHeight;
    }

    public int MaxHeight { get; }
    public bool TryScale(float width, float height, out float newWidth, out float newHeight)
    {
        // Sizes below 1 give zeros and false.
        if (height < 1 || width < 1)
        {
            newWidth = 0;
            newHeight = 0;
            return false;
        }

        if (height <= MaxHeight)
        {
            newWidth = width;
            newHeight = height;
            return false;
        }

        newHeight = MaxHeight;
        // For example, 800×600 with a MaxHeight of 300 becomes 400×300.
        newWidth = width * MaxHeight / height;
        return true;
    }
}
