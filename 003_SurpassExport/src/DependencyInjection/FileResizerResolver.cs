/*
 * Picks a resizer by file extension: it normalizes the extension and looks it up in the map of
 * extensions to types that the base named-service resolver holds.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.DependencyInjection;

public class FileResizerResolver : NamedServiceResolver<IFileResizer>, IFileResizerResolver {
    public FileResizerResolver(
        IServiceProvider serviceProvider,
        IReadOnlyDictionary<string, Type> resizersByFileExtensions
    ) : base(serviceProvider, resizersByFileExtensions) {
    }

    public IFileResizer GetFileResizer(string fileExtension) {
        return GetRequiredService(FileUtility.NormalizeExtension(fileExtension));
    }
}
