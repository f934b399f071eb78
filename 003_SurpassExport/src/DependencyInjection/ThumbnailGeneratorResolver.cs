/*
 * Picks a thumbnail generator from a map keyed by the normalized source file extension; the base
 * named-service resolver does the lookup and construction.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.DependencyInjection;

public class ThumbnailGeneratorResolver : NamedServiceResolver<IThumbnailGenerator>, IThumbnailGeneratorResolver {
    public ThumbnailGeneratorResolver(
        IServiceProvider serviceProvider,
        IReadOnlyDictionary<string, Type> generatorsByFileExtensions
    ) : base(serviceProvider, generatorsByFileExtensions) {
    }

    public IThumbnailGenerator GetThumbnailGenerator(string fileExtension, string thumbnailExtension) {
        return GetRequiredService(FileUtility.NormalizeExtension(fileExtension));
    }
}
