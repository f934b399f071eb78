/*
 * Maps a file extension to its registered resizer. It reuses the named lookup in
 * NamedServiceResolver with the extension-to-type table passed in at construction.
 */
using Surpass.ItemPorting.Packaging;
using System;
using System.Collections.Generic;

namespace Surpass.ItemPorting.DependencyInjection;

public class FileResizerResolver : NamedServiceResolver<IFileResizer>, IFileResizerResolver
{
    public FileResizerResolver(
        IServiceProvider serviceProvider,
        IReadOnlyDictionary<string, Type> resizersByFileExtensions)
        : base(serviceProvider, resizersByFileExtensions)
    { }

    public IFileResizer GetFileResizer(string fileExtension)
    {
        // The extension is normalized with the same call that builds the keys in UseFileResizer,
        // so lookups match registrations. An extension with no entry throws
        // InvalidOperationException.
        return GetRequiredService(FileUtility.NormalizeExtension(fileExtension));
    }
}
