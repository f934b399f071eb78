/*
 * Serves an in-memory entry's bytes as a stream.
 */
namespace Surpass.Export.Packaging;

public class InMemoryFileContentProvider : FileContentProvider<InMemoryFile>
{
    /// <summary>
    /// Every call returns a new stream positioned at zero.
    /// </summary>
    public override Task<Stream> GetContentAsync(InMemoryFile file, CancellationToken cancellationToken = default)
        => Task.FromResult<Stream>(new MemoryStream(file.Bytes));
}
