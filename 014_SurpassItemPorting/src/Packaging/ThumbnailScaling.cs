/*
 * A scaling rule that fixes the width, which must be positive, and keeps the aspect ratio.
 */
namespace Surpass.Export.Packaging;

public record ThumbnailScaling : IMediaFileScaling
{
    public ThumbnailScaling(int resultWidth)
    {
        if (resultWidth <= 0)
            throw new ArgumentOutOfRangeException(nameof(ResultWidth), resultWidth, "ResultWidth should be greater than 0");

        ResultWidth = resultWidth;
    }

    public int ResultWidth { get; }

    public bool TryScale(float width, float height, out float newWidth, out float newHeight)
    {
        // A side under one pixel, including zero, declines scaling and avoids dividing by a zero
        // width.
        if (height < 1 || width < 1)
        {
            newWidth = 0;
            newHeight = 0;
            return false;
        }

        // For 800x600 with a width of 200, the height is 200 * 600 / 800 = 150.
        newHeight = ResultWidth * height / width;
        newWidth = ResultWidth;

        return true;
    }
}
