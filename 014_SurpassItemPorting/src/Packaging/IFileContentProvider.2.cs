/*
 * Typed content provider for one file entry type. It adds an overload taking that exact type
 * alongside the base overload that takes FileEntry.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.Packaging;

public interface IFileContentProvider<TFileEntry> : IFileContentProvider
    where TFileEntry : FileEntry
{
    Task<Stream> GetContentAsync(TFileEntry file, CancellationToken cancellationToken = default);
}
