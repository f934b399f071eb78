/*
 * Non-generic content provider, which the resolver returns. It accepts any FileEntry and yields
 * its content asynchronously as a stream.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.Packaging;

public interface IFileContentProvider
{
    Task<Stream> GetContentAsync(FileEntry file, CancellationToken cancellationToken = default);
}
