/*
 * Builds the item-porting service registrations. AddItemPorting wraps the service collection in a
 * configuration object, registers the packaging defaults and then passes the configuration to the
 * caller's callback. Each Use* extension registers a thumbnail generator, resizer or preprocessor
 * type in the container and maps normalized file extensions to that type in one of three
 * dictionaries. The resolver factories read those dictionaries from the configuration, and because
 * mappings are assigned by key, a later registration for an extension replaces an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Export.Packaging;

namespace Surpass.Export.DependencyInjection
{
    public class ItemPortingConfiguration
    {
        /// <summary>
        /// Maps from normalized extension to implementation type; every value type is also
        /// registered transiently in the container by the matching Use* method.
        /// </summary>
        internal Dictionary<string, Type> ThumbnailGenerators { get; } = new Dictionary<string, Type>();
        internal Dictionary<string, Type> Resizers { get; } = new Dictionary<string, Type>();
        internal Dictionary<string, Type> Preprocessors { get; } = new Dictionary<string, Type>();

        public ItemPortingConfiguration(IServiceCollection services)
        {
            Services = services;
        }

        public IServiceCollection Services { get; }
    }

    public static class ItemPortingRegistrations
    {
        public static IServiceCollection AddItemPorting(this IServiceCollection services, Action<ItemPortingConfiguration> configure)
        {
            var configuration = new ItemPortingConfiguration(services);
            // Defaults go in before the caller's callback runs, so the callback can override any
            // default extension mapping; for example, UseOpenCvVideoThumbnailGenerator replaces
            // the built-in "mp4" generator.
            configuration.UsePackaging();

            configure(configuration);

            return services;
        }

        private static void UsePackaging(this ItemPortingConfiguration configuration)
        {
            // Each resolver factory passes the service provider and the configuration's own
            // dictionary instance, and it runs only at resolve time, so it sees mappings added by
            // Use* calls made later in the callback.
            configuration.Services
                .AddTransient<IThumbnailGeneratorResolver, ThumbnailGeneratorResolver>(s => new ThumbnailGeneratorResolver(s, configuration.ThumbnailGenerators))
                .AddTransient<IFileResizerResolver, FileResizerResolver>(s => new FileResizerResolver(s, configuration.Resizers))
                .AddTransient<IFilePreprocessorResolver, FilePreprocessorResolver>(s => new FilePreprocessorResolver(s, configuration.Preprocessors))
                .AddTransient<IFileContentProvider<ResizedMediaFile>, ResizedFileContentProvider>()
                .AddTransient<IFileContentProvider<EmbeddedResource>, EmbeddedResourceContentProvider>()
                .AddTransient<IFileContentProvider<InMemoryFile>, InMemoryFileContentProvider>()
                .AddTransient<IFileContentProviderResolver, FileContentProviderResolver>()
                ;
            configuration.UseThumbnailGenerator<XlsThumbnailGenerator>("xls");
            configuration.UseThumbnailGenerator<XlsxThumbnailGenerator>("xlsx");
            configuration.UseThumbnailGenerator<PdfThumbnailGenerator>("pdf");
            // One generator type can serve several extensions; here "jpg" and "jpeg" both map to
            // JpgThumbnailGenerator.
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

        public static void UseThumbnailGenerator<TGenerator>(this ItemPortingConfiguration configuration, params string[] fileExtensions)
            where TGenerator : class, IThumbnailGenerator
        {
            EnsureAtLeastOneFileExtension(fileExtensions);

            // TryAddTransient leaves an existing registration of TGenerator untouched, so calling
            // this again for the same type only adds extension mappings.
            configuration.Services.TryAddTransient<TGenerator>();
            foreach (string extension in fileExtensions)
            {
                // Indexer assignment rather than Add, so a repeated extension overwrites the
                // previous type instead of throwing.
                configuration.ThumbnailGenerators[FileUtility.NormalizeExtension(extension)] = typeof(TGenerator);
            }
        }

        public static void UseFileResizer<TResizer>(this ItemPortingConfiguration configuration, params string[] fileExtensions) 
            where TResizer : class, IFileResizer
        {
            EnsureAtLeastOneFileExtension(fileExtensions);

            configuration.Services.TryAddTransient<TResizer>();
            foreach (string extension in fileExtensions)
            {
                configuration.Resizers[FileUtility.NormalizeExtension(extension)] = typeof(TResizer);
            }
        }

        public static void UseFilePreprocessor<TProcessor>(this ItemPortingConfiguration configuration, params string[] fileExtensions)
            where TProcessor : class, IFilePreprocessor
        {
            EnsureAtLeastOneFileExtension(fileExtensions);

            configuration.Services.TryAddTransient<TProcessor>();
            foreach(string extension in fileExtensions)
            {
                configuration.Preprocessors[FileUtility.NormalizeExtension(extension)] = typeof(TProcessor);
            }
        }

        /// <summary>
        /// Rejects calls such as UseFileResizer&lt;T&gt;() with no arguments, which would register
        /// the type but map no extension to it.
        /// </summary>
        private static void EnsureAtLeastOneFileExtension(IEnumerable<string> fileExtensions)
        {
            if (!fileExtensions.Any())
            {
                throw new ArgumentException("There should be at least one file extension");
            }
        }
    }
}
