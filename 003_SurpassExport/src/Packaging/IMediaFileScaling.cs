/*
 * Decides whether a width and height should change and, if so, gives the new values.
 */
namespace Surpass.Export.Packaging;

public interface IMediaFileScaling {
    bool TryScale(float width, float height, out float newWidth, out float newHeight);
}
