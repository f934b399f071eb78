/*
 * Maps a file entry type given at runtime to its content provider.
 */
namespace Surpass.Export.Packaging;

public interface IFileContentProviderResolver {
    IFileContentProvider GetContentProvider(Type TFileEntry);
}
