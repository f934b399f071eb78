/*
 * Gets a resized entry's content by delegating to whichever provider handles its source entry.
 */
namespace Surpass.Export.Packaging;

public class ResizedFileContentProvider : FileContentProvider<ResizedMediaFile>
{
    private readonly IFileContentProviderResolver _contentProviderResolver;

    public ResizedFileContentProvider(IFileContentProviderResolver contentProviderResolver)
    {
        _contentProviderResolver = contentProviderResolver;
    }

    public override async Task<Stream> GetContentAsync(ResizedMediaFile file, CancellationToken cancellationToken = default)
    {
        // The provider is chosen by the source's runtime type, not its declared type. As a result,
        // a derived source entry is handled by the provider registered for it.
        var sourceType = file.Source.GetType();
        var provider = _contentProviderResolver.GetContentProvider(sourceType);
        return await provider.GetContentAsync(file.Source, cancellationToken)
            .ConfigureAwait(false);
    }
}
