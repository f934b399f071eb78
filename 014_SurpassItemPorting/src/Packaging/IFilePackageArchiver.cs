/*
 * Saves a file package to a path, with optional progress reports and cancellation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.Packaging;

public interface IFilePackageArchiver
{
    Task SaveToFileAsync(FilePackage package, string filePath, IProgress<PackagingProgressReport>? progress = null, CancellationToken cancellationToken = default);
}
