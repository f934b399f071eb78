/*
 * Returns the resizer for a file extension.
 */
namespace Surpass.ItemPorting.Packaging;

public interface
    IFileResizerResolver
{
    IFileResizer GetFileResizer(string fileExtension);
}
