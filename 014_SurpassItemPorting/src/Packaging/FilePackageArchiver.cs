/*
 * Writes a FilePackage into a new zip file on disk, keeping one entry per relative path. The
 * entries are split three ways: original files, thumbnails whose source is one of those originals,
 * and thumbnails whose source is not in the package. Each original is fetched, optionally
 * preprocessed and resized, and written. Its thumbnails are then generated from that same content
 * stream. Thumbnails without a packaged source are generated from freshly fetched source content.
 * Content providers, preprocessors, resizers and thumbnail generators are all looked up through
 * the injected resolvers, by file type or extension. If anything fails, the partially written zip
 * is deleted.
 */
using System.IO.Compression;

namespace Surpass.ItemPorting.Packaging;

public class FilePackageArchiver : IFilePackageArchiver
{
    private readonly IFileContentProviderResolver _contentProviderResolver;
    private readonly IThumbnailGeneratorResolver _thumbnailGeneratorResolver;
    private readonly IFileResizerResolver _fileResizerResolver;
    private readonly IFilePreprocessorResolver _filePreprocessorResolver;

    public FilePackageArchiver(IFileContentProviderResolver contentProviderResolver,
        IThumbnailGeneratorResolver thumbnailGeneratorResolver,
        IFileResizerResolver fileResizerResolver,
        IFilePreprocessorResolver filePreprocessorResolver)
    {
        _contentProviderResolver = contentProviderResolver;
        _thumbnailGeneratorResolver = thumbnailGeneratorResolver;
        _fileResizerResolver = fileResizerResolver;
        _filePreprocessorResolver = filePreprocessorResolver;
    }

    public async Task SaveToFileAsync(FilePackage package, string filePath,
        IProgress<PackagingProgressReport>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // The comparison is case-sensitive, so "a.ZIP" becomes "a.ZIP.zip".
        filePath = EnsureFileExtensionIsZip(filePath);

        // ZipArchiveMode.Create opens the path with FileMode.CreateNew, which fails if the file
        // already exists, so any earlier file is removed first.
        DeleteFileIfExists(filePath);
        using var archive = ZipFile.Open(filePath, ZipArchiveMode.Create);
        // DistinctBy keeps the first entry for each RelativePath and drops later ones, even when
        // they are of a different type. It is lazy and only runs when Sort enumerates it.
        var files = package.Files.DistinctBy(x => x.RelativePath);
        try
        {
            await ArchiveFilesAsync(archive, files, progress, cancellationToken)
                .ConfigureAwait(false);
        }
        catch
        {
            // The archive is disposed here to release its file handle before the delete. The using
            // declaration disposes it again afterwards.
            archive.Dispose();
            DeleteFileIfExists(filePath);
            throw;
        }
    }

    private static void DeleteFileIfExists(string filePath)
    {
        if(File.Exists(filePath))
        {
            File.Delete(filePath);
        }
    }

    private static string EnsureFileExtensionIsZip(string path)
        => Path.GetExtension(path) == ".zip"
            ? path
            : path + ".zip";

    private async Task ArchiveFilesAsync(ZipArchive archive, IEnumerable<FileEntry> files, IProgress<PackagingProgressReport>? progress, CancellationToken cancellationToken)
    {
        var sortedFiles = Sort(files);
        // Progress counts one step per original and one per source group of orphan thumbnails, not
        // one per thumbnail. For example, 3 originals plus 4 thumbnails of 2 unpackaged sources
        // give a total of 5.
        var totalFiles = sortedFiles.Originals.Count + sortedFiles.ThumbnailsOnly.Count;

        var reporter = progress != null ? new PackagingProgressReporter(progress, totalFiles) : null;
        reporter?.StartPackaging();

        foreach (var fileEntry in sortedFiles.Originals)
        {
            // A lookup indexer returns an empty sequence for a missing key, so an original with no
            // thumbnails simply gets none.
            var thumbnails = sortedFiles.OriginalThumbnails[fileEntry];
            cancellationToken.ThrowIfCancellationRequested();
            await ArchiveOriginalFileAsync(archive, fileEntry, thumbnails, cancellationToken)
                .ConfigureAwait(false);
            reporter?.FilePackaged();
        }

        foreach (var thumbnailGroup in sortedFiles.ThumbnailsOnly)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The group key is the thumbnail's Source entry; this lookup groups by record
            // equality, not by path alone.
            await ArchiveThumbnailsAsync(archive, thumbnailGroup.Key, thumbnailGroup, cancellationToken)
                .ConfigureAwait(false);
            reporter?.FilePackaged();
        }

        reporter?.CompletePackaging();
    }

    private static FilesSortResult Sort(IEnumerable<FileEntry> files)
    {
        // Key 0 holds non-thumbnail entries and key 1 holds thumbnails.
        var filesAndThumbs = files.ToLookup(x => x is ThumbnailFile ? (byte)1 : (byte)0);
        // Matching is by RelativePath only, so a thumbnail's Source counts as packaged whenever an
        // original has the same path.
        var originals = filesAndThumbs[(byte)0].ToHashSet(new RelativePathEquilityComparer());
        // Key 2 means the source is a packaged original; key 3 means the source itself is not
        // written.
        var additionalThumbs = filesAndThumbs[(byte)1]
            .Cast<ThumbnailFile>()
            .ToLookup(x => !originals.Contains(x.Source) ? (byte)3 : (byte)2);

        // The path comparer lets OriginalThumbnails[fileEntry] find these groups from the entries
        // held in the originals set.
        var originalThumbnails = additionalThumbs[(byte)2].ToLookup(x => x.Source, new RelativePathEquilityComparer());
        var thumbnailsOnly = additionalThumbs[(byte)3].ToLookup(x => x.Source);

        return new FilesSortResult(originals, originalThumbnails, thumbnailsOnly);
    }

    private async Task ArchiveOriginalFileAsync(ZipArchive archive, FileEntry file, IEnumerable<ThumbnailFile> thumbnails, CancellationToken cancellationToken)
    {
        // Thumbnails are generated from this preprocessed stream, not from any resized output.
        using var fileContent = await ProcessFileAsync(file, cancellationToken).ConfigureAwait(false);
        if (file is ResizedMediaFile resizedFile)
        {
            await ArchiveResizedFileAsync(archive, resizedFile, fileContent, cancellationToken)
                .ConfigureAwait(false);
        }
        else
        {
            await ArchiveFileAsync(archive, file.RelativePath, fileContent, cancellationToken)
                .ConfigureAwait(false);
        }
        await ArchiveThumbnailsAsync(archive, fileContent, thumbnails, cancellationToken).ConfigureAwait(false);
    }

    private async Task ArchiveThumbnailsAsync(ZipArchive archive, FileEntry sourceFile, IEnumerable<ThumbnailFile> thumbnails, CancellationToken cancellationToken)
    {
        using var fileContent = await GetFileContentAsync(sourceFile, cancellationToken).ConfigureAwait(false);
        await ArchiveThumbnailsAsync(archive, fileContent, thumbnails, cancellationToken).ConfigureAwait(false);
    }

    private async Task ArchiveThumbnailsAsync(ZipArchive archive, Stream sourceFileContent, IEnumerable<ThumbnailFile> thumbnails, CancellationToken cancellationToken)
    {
        foreach (var thumbnail in thumbnails)
        {
            // Each earlier copy or thumbnail generator leaves the stream at its end, so it is
            // rewound every time; this requires a seekable stream.
            sourceFileContent.Seek(0, SeekOrigin.Begin);
            cancellationToken.ThrowIfCancellationRequested();
            using var thumbnailContent = CreateThumbnail(thumbnail, sourceFileContent);
            await ArchiveFileAsync(archive, thumbnail.RelativePath, thumbnailContent, cancellationToken)
                .ConfigureAwait(false);
        }
    }

    private async Task ArchiveResizedFileAsync(ZipArchive archive, ResizedMediaFile file, Stream fileContent, CancellationToken cancellationToken)
    {
        var extension = Path.GetExtension(file.RelativePath);
        // The resizer is chosen by the extension as Path.GetExtension returns it, with its leading
        // dot.
        var resizeResult = await _fileResizerResolver.GetFileResizer(extension)
            .TryResizeAsync(new ResizeFileSource(fileContent, extension), file.Scaling, cancellationToken)
            .ConfigureAwait(false);

        // Resizing has read the stream, so it is rewound before the unresized bytes are copied.
        fileContent.Seek(0, SeekOrigin.Begin);

        if (!resizeResult.IsResized)
        {
            await ArchiveFileAsync(archive, file.RelativePath, fileContent, cancellationToken)
                .ConfigureAwait(false);
            return;
        }

        // When a resize happens, the unresized bytes are kept under an "_orig"-suffixed name and
        // the resized content takes the original path.
        var originalFilePath = FileUtility.AddSuffixToFileName(file.RelativePath, "_orig");
        await ArchiveFileAsync(archive, originalFilePath, fileContent, cancellationToken)
            .ConfigureAwait(false);

        using var resizedFileContent = resizeResult.FileContent;
        await ArchiveFileAsync(archive, file.RelativePath, resizedFileContent, cancellationToken)
            .ConfigureAwait(false);
    }

    private static async Task ArchiveFileAsync(ZipArchive archive, string filePath, Stream fileContent, CancellationToken cancellationToken)
    {
        var zipEntry = archive.CreateEntry(filePath, CompressionLevel.Optimal);
        using var zipEntryContent = zipEntry.Open();
        await fileContent.CopyToAsync(zipEntryContent, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The caller owns the returned stream. When preprocessing succeeds, the raw stream is closed
    /// and the processed one is returned instead.
    /// </summary>
    private async Task<Stream> ProcessFileAsync(FileEntry file, CancellationToken cancellationToken)
    {
        var fileContent = await GetFileContentAsync(file, cancellationToken)
            .ConfigureAwait(false);

        var extension = Path.GetExtension(file.RelativePath);
        if (!_filePreprocessorResolver.TryGetFilePreprocessor(extension, out var preprocessor))
        {
            return fileContent;
        }

        var processedFile = await preprocessor.TryProcessAsync(fileContent, cancellationToken)
            .ConfigureAwait(false);

        if (processedFile.IsProcessed)
        {
            fileContent.Close();
            return processedFile.FileContent;
        }

        return fileContent;
    }

    /// <summary>
    /// The provider is chosen by runtime type, so each FileEntry subtype can have its own source.
    /// </summary>
    private async Task<Stream> GetFileContentAsync(FileEntry fileEntry, CancellationToken cancellationToken)
    {
        var type = fileEntry.GetType();
        var contentProvider = _contentProviderResolver.GetContentProvider(type);
        return await contentProvider.GetContentAsync(fileEntry, cancellationToken).ConfigureAwait(false);
    }

    private Stream CreateThumbnail(ThumbnailFile thumbnail, Stream sourceContent)
    {
        var sourceExtenstion = Path.GetExtension(thumbnail.Source.RelativePath);
        var thumbnailExtension = Path.GetExtension(thumbnail.RelativePath);
        return _thumbnailGeneratorResolver.GetThumbnailGenerator(sourceExtenstion, thumbnailExtension)
            .CreateThumbnail(new ThumbnailSource(sourceContent, sourceExtenstion), thumbnail.Settings);
    }

    /// <summary>
    /// Equality is by RelativePath only.
    /// </summary>
    private class RelativePathEquilityComparer : EqualityComparer<FileEntry>
    {
        public override bool Equals(FileEntry? x, FileEntry? y)
            => Equals(x?.RelativePath, y?.RelativePath);

        public override int GetHashCode(FileEntry obj)
            => obj.RelativePath.GetHashCode();
    }
}
