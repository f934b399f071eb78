/*
 * Supplies an embedded resource's content by opening its manifest resource stream, and throws
 * InvalidOperationException when the assembly has no resource with that name.
 */
namespace Surpass.Export.Packaging;

public class EmbeddedResourceContentProvider : FileContentProvider<EmbeddedResource>
{
    public override Task<Stream> GetContentAsync(EmbeddedResource file, CancellationToken cancellationToken = default)
    {
        var stream = file.ResourceAssembly.GetManifestResourceStream(file.ResourceName);
        if (stream is null)
        {
            throw new InvalidOperationException("Embedded resource not found");
        }

        // The stream is opened synchronously, so it is returned in an already completed task.
        return Task.FromResult<Stream>(stream);
    }
}
