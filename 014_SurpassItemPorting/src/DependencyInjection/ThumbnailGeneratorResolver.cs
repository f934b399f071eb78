/*
 * Picks the thumbnail generator for a source file's extension through the shared named lookup,
 * using the table built by UseThumbnailGenerator.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.ItemPorting.Packaging;
using System;
using System.Collections.Generic;

namespace Surpass.ItemPorting.DependencyInjection;

public class ThumbnailGeneratorResolver : NamedServiceResolver<IThumbnailGenerator>, IThumbnailGeneratorResolver
{
    public ThumbnailGeneratorResolver(
        IServiceProvider serviceProvider,
        IReadOnlyDictionary<string, Type> generatorsByFileExtensions)
        : base(serviceProvider, generatorsByFileExtensions)
    { }

    public IThumbnailGenerator GetThumbnailGenerator(string fileExtension, string thumbnailExtension)
    {
        // With the default table, both "jpg" and "jpeg" resolve to JpgThumbnailGenerator. An
        // unmapped extension throws InvalidOperationException.
        return GetRequiredService(FileUtility.NormalizeExtension(fileExtension));
    }
}
