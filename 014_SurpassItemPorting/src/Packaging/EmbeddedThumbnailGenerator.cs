/*
 * Makes a thumbnail for a non-image file by checking the source extension against its own list,
 * then passing a fixed embedded picture, not the source content, to the base image generator for
 * resizing.
 */
using Surpass.ItemPorting.Resources;
using Surpass.ItemPorting.Utility;

namespace Surpass.ItemPorting.Packaging;

public class EmbeddedThumbnailGenerator : MultiformatImageThumbnailGenerator
{
    private readonly string[] _allowableExtensions;
    private readonly EmbeddedResource _thumbnailResource;

    public EmbeddedThumbnailGenerator(string[] allowableExtensions, EmbeddedResource thumbnailResource)
    {
        _allowableExtensions = allowableExtensions;
        _thumbnailResource = thumbnailResource;
    }

    public override Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings)
    {
        var sourceExtension = FileUtility.NormalizeExtension(source.FileExtension);
        if (!_allowableExtensions.Contains(sourceExtension))
            throw new InvalidOperationException($"Source file extenstion '{sourceExtension}' is not allowed");

        // The base class is built with its parameterless constructor, so it accepts only jpg,
        // jpeg, png and gif; the resource's extension must be one of these or this call throws.
        return base.CreateThumbnail(new(_thumbnailResource.GetContent(), _thumbnailResource.Extension), settings);
    }
}
