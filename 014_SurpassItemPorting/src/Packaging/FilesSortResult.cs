/*
 * Groups a set of file entries with two entry-to-thumbnail lookups.
 */
namespace Surpass.Export.Packaging;

/// <summary>
/// Lookups yield an empty sequence for keys without thumbnails.
/// </summary>
internal record FilesSortResult(ISet<FileEntry> Originals, ILookup<FileEntry, ThumbnailFile> OriginalThumbnails,
    ILookup<FileEntry, ThumbnailFile> ThumbnailsOnly);
