/*
 * Saves a file package to a path, with an optional progress sink and a cancellation token.
 */
namespace Surpass.Export.Packaging;

public interface IFilePackageArchiver {
    Task SaveToFileAsync(FilePackage package, string filePath, IProgress<PackagingProgressReport>? progress = null, CancellationToken cancellationToken = default);
}
