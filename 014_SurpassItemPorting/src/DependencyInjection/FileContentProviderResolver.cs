/*
 * Finds the content provider registered in the service container for a file entry type that is
 * known only at run time.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.ItemPorting.Packaging;
using System;

namespace Surpass.ItemPorting.DependencyInjection;

public class FileContentProviderResolver : IFileContentProviderResolver
{
    private readonly IServiceProvider _services;

    public FileContentProviderResolver(IServiceProvider services)
    {
        _services = services;
    }

    public IFileContentProvider GetContentProvider(Type TFileEntry)
    {
        // For example, typeof(InMemoryFile) becomes IFileContentProvider<InMemoryFile>. A type
        // with no exact registration of its own makes GetRequiredService throw.
        var tProvider = typeof(IFileContentProvider<>).MakeGenericType(TFileEntry);
        return (IFileContentProvider)_services.GetRequiredService(tProvider);
    }
}
