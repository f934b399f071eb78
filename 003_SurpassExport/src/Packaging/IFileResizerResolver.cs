/*
 * Returns the resizer for a given file extension.
 */
namespace Surpass.Export.Packaging;

public interface IFileResizerResolver {
    IFileResizer GetFileResizer(string fileExtension);
}
