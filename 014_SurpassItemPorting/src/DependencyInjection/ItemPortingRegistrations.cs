/*
 * Wires item porting into a service collection. AddItemPorting creates one
 * ItemPortingConfiguration, installs the default packaging services and extension tables, then
 * passes the configuration to the caller's callback. Each Use* helper registers a concrete handler
 * type in the container and maps each given extension to it in the matching table. The resolvers
 * read these tables when they are created.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.ItemPorting.DependencyInjection;

public static class ItemPortingRegistrations
{
    /// <summary>
    /// Add item porting services using the <see cref="ItemPortingConfiguration"/>
    /// </summary>
    public static IServiceCollection AddItemPorting(this IServiceCollection services, Action<ItemPortingConfiguration> configure)
    {
        var configuration = new ItemPortingConfiguration(services);
        configuration.UsePackaging();
        // This runs after the defaults, so a callback call such as UseFileResizer<X>("png")
        // replaces MultiFormatImageResizer for png, while jpg, jpeg and gif keep it.
        configure(configuration);
        return services;
    }

    static void UsePackaging(this ItemPortingConfiguration configuration)
    {
        // The factories close over configuration, so each resolver gets the live dictionaries
        // rather than a snapshot. It therefore sees entries that the callback adds later.
        configuration.Services
            .AddTransient<IThumbnailGeneratorResolver, ThumbnailGeneratorResolver>(s => new ThumbnailGeneratorResolver(s, configuration.ThumbnailGenerators))
            .AddTransient<IFileResizerResolver, FileResizerResolver>(s => new FileResizerResolver(s, configuration.Resizers))
            .AddTransient<IFilePreprocessorResolver, FilePreprocessorResolver>(s => new FilePreprocessorResolver(s, configuration.Preprocessors))

            .AddTransient<IFileContentProvider<ResizedMediaFile>, ResizedFileContentProvider>()
            .AddTransient<IFileContentProvider<EmbeddedResource>, EmbeddedResourceContentProvider>()
            .AddTransient<IFileContentProvider<InMemoryFile>, InMemoryFileContentProvider>()
            .AddTransient<IFileContentProviderResolver, FileContentProviderResolver>();

        configuration.UseThumbnailGenerator<XlsThumbnailGenerator>("xls");
        configuration.UseThumbnailGenerator<XlsxThumbnailGenerator>("xlsx");
        configuration.UseThumbnailGenerator<PdfThumbnailGenerator>("pdf");
        // Two extensions map to one generator type. Both keys hold the same Type, and the
        // container registers that type only once.
        configuration.UseThumbnailGenerator<JpgThumbnailGenerator>("jpg", "jpeg");
        configuration.UseThumbnailGenerator<PngThumbnailGenerator>("png");
        configuration.UseThumbnailGenerator<GifThumbnailGenerator>("gif");
        configuration.UseThumbnailGenerator<SvgThumbnailGenerator>("svg");
        configuration.UseThumbnailGenerator<Mp3ThumbnailGenerator>("mp3");
        configuration.UseThumbnailGenerator<WavThumbnailGenerator>("wav");
        configuration.UseThumbnailGenerator<Mp4ThumbnailGenerator>("mp4");

        configuration.UseFileResizer<MultiFormatImageResizer>("jpg", "jpeg", "png", "gif");
        configuration.UseFileResizer<SvgResizer>("svg");

        configuration.UseFilePreprocessor<SvgPreprocessor>("svg");
    }

    /// <summary>
    /// Add a thumbnail generator for the the file extension(s)
    /// </summary>
    public static void UseThumbnailGenerator<TGenerator>(this ItemPortingConfiguration configuration, params string[] fileExtensions)
        where TGenerator : class, IThumbnailGenerator
    {
        // An empty params call, such as UseThumbnailGenerator<T>() with no extensions, throws here
        // before anything is registered.
        EnsureAtLeastOneFileExtension(fileExtensions);

        // TryAdd keeps the first registration of this concrete type, so mapping the type to
        // further extensions adds no duplicate service. The type must be in the container because
        // the resolver fetches it by type.
        configuration.Services.TryAddTransient<TGenerator>();
        foreach (var extension in fileExtensions)
        {
            // The indexer overwrites, so the last call for an extension wins. Keys are compared
            // with the dictionary's default comparer, so lookups must go through the same
            // normalization.
            configuration.ThumbnailGenerators[FileUtility.NormalizeExtension(extension)] = typeof(TGenerator);
        }
    }

    /// <summary>
    /// Add a resizer for the the file extension(s)
    /// </summary>
    public static void UseFileResizer<TResizer>(this ItemPortingConfiguration configuration, params string[] fileExtensions)
        where TResizer : class, IFileResizer
    {
        EnsureAtLeastOneFileExtension(fileExtensions);

        configuration.Services.TryAddTransient<TResizer>();
        foreach (var extension in fileExtensions)
        {
            configuration.Resizers[FileUtility.NormalizeExtension(extension)] = typeof(TResizer);
        }
    }

    /// <summary>
    /// Add a file preprocessor for the the file extension(s)
    /// </summary>
    public static void UseFilePreprocessor<TProcessor>(this ItemPortingConfiguration configuration, params string[] fileExtensions)
           where TProcessor : class, IFilePreprocessor
    {
        EnsureAtLeastOneFileExtension(fileExtensions);

        configuration.Services.TryAddTransient<TProcessor>();
        foreach (var extension in fileExtensions)
        {
            configuration.Preprocessors[FileUtility.NormalizeExtension(extension)] = typeof(TProcessor);
        }
    }

    private static void EnsureAtLeastOneFileExtension(IEnumerable<string> fileExtensions)
    {
        if (!fileExtensions.Any())
        {
            throw new ArgumentException("There should be at least one file extension");
        }
    }
}
