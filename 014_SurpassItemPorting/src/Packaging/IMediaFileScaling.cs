/*
 * Try-style scaling: given a width and height, it returns whether new sizes were written to the
 * outputs.
 */
namespace Surpass.ItemPorting.Packaging;

public interface IMediaFileScaling
{
    bool TryScale(float width, float height, out float newWidth, out float newHeight);
}
