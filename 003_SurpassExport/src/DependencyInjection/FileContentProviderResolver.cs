/*
 * Resolves a content provider for a file entry type known only at runtime, by building the generic
 * provider interface for that type and requesting it from the container.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Export.Packaging;

namespace Surpass.Export.DependencyInjection;

public class FileContentProviderResolver : IFileContentProviderResolver {
    private readonly IServiceProvider _services;

    public FileContentProviderResolver(IServiceProvider services) {
        _services = services;
    }

    public IFileContentProvider GetContentProvider(Type TFileEntry) {
        Type TService = typeof(IFileContentProvider<>).MakeGenericType(TFileEntry);
        // The cast holds because the generic interface extends the non-generic one; if the built
        // type has no registration, GetRequiredService throws.
        return (IFileContentProvider)_services.GetRequiredService(TService);
    }
}
