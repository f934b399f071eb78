/*
 * Writes a FilePackage into a new zip archive on disk and deletes the partial file if anything
 * fails. Entries are first made unique by relative path and then split into originals and
 * thumbnails. Each original is read through a content provider chosen by its runtime type,
 * optionally preprocessed, and stored as-is or resized; its thumbnails are then generated from
 * that same stream. For thumbnails whose source is not among the originals, the sources are
 * grouped, and each source's content is fetched only to render its thumbnails, so the source
 * itself is never stored. Progress advances once per original and once per such source group.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;

namespace Surpass.Export.Packaging;

public class FilePackageArchiver : IFilePackageArchiver
{
    /// <summary>
    /// Each resolver picks a strategy per file: content providers by entry type, thumbnail
    /// generators by source and thumbnail extension, and resizers and preprocessors by extension.
    /// </summary>
    private readonly IFileContentProviderResolver _contentProviderResolver;
    private readonly IThumbnailGeneratorResolver _thumbnailGeneratorResolver;
    private readonly IFileResizerResolver _fileResizerResolver;
    private readonly IFilePreprocessorResolver _filePreprocessorResolver;

    public FilePackageArchiver(IFileContentProviderResolver contentProviderResolver,
        IThumbnailGeneratorResolver thumbnailGeneratorResolver, IFileResizerResolver fileResizerResolver,
        IFilePreprocessorResolver filePreprocessorResolver)
    {
        _contentProviderResolver = contentProviderResolver;
        _thumbnailGeneratorResolver = thumbnailGeneratorResolver;
        _fileResizerResolver = fileResizerResolver;
        _filePreprocessorResolver = filePreprocessorResolver;
    }

    public async Task SaveToFileAsync(FilePackage package, string filePath,
        IProgress<PackagingProgressReport>? progress = null, CancellationToken cancellationToken = default)
    {
        filePath = EnsureFileExtensionIsZip(filePath);
        // ZipFile.Open in Create mode creates the file as new, so a leftover file from an earlier
        // run is removed first.
        DeleteFileIfExists(filePath);
        using ZipArchive archive = ZipFile.Open(filePath, ZipArchiveMode.Create);
        try
        {
            // DistinctBy keeps the first entry for each relative path, so later duplicates are
            // dropped instead of producing duplicate zip entries.
            IEnumerable<FileEntry> files = package.Files.DistinctBy(x => x.RelativePath);
            await ArchiveFilesAsync(archive, files, progress, cancellationToken).ConfigureAwait(false);
        }
        catch
        {
            // The archive is disposed before deletion so its handle on the file is released, and
            // the exception is then rethrown unchanged.
            archive.Dispose();
            DeleteFileIfExists(filePath);
            throw;
        }
    }

    private static void DeleteFileIfExists(string filePath)
    {
        if (File.Exists(filePath)) File.Delete(filePath);
    }

    private static string EnsureFileExtensionIsZip(string path)
    {
        // The comparison is case-sensitive, so "export" becomes "export.zip" and "export.ZIP"
        // becomes "export.ZIP.zip".
        return Path.GetExtension(path) == ".zip" ? path : path + ".zip";
    }

    private async Task ArchiveFilesAsync(
        ZipArchive archive, IEnumerable<FileEntry> files,
        IProgress<PackagingProgressReport>? progress, CancellationToken cancellationToken)
    {
        FilesSortResult sortedFiles = Sort(files);
        // Counting a lookup's groups gives one step per thumbnail-only source, so 3 originals plus
        // thumbnails of 2 unstored sources give 5 steps.
        int totalFilesCount = sortedFiles.Originals.Count + sortedFiles.ThumbnailsOnly.Count;
        var reporter = progress is not null ? new PackagingProgressReporter(progress, totalFilesCount) : null;
        reporter?.StartPackaging();
        foreach (FileEntry file in sortedFiles.Originals)
        {
            // Indexing a lookup with a key it lacks yields an empty sequence, so an original
            // without thumbnails simply gets none.
            IEnumerable<ThumbnailFile> thumbnails = sortedFiles.OriginalThumbnails[file];
            // Cancellation is checked between files; work on a file already started stops only if
            // the token passed further down is honoured.
            cancellationToken.ThrowIfCancellationRequested();
            await ArchiveOriginalFileAsync(archive, file, thumbnails, cancellationToken).ConfigureAwait(false);
            reporter?.FilePackaged();
        }

        foreach (IGrouping<FileEntry, ThumbnailFile> thumbnailGroup in sortedFiles.ThumbnailsOnly)
        {
            cancellationToken.ThrowIfCancellationRequested();
            FileEntry source = thumbnailGroup.Key;
            IEnumerable<ThumbnailFile> thumbnails = thumbnailGroup;
            await ArchiveThumbnailsAsync(archive, source, thumbnails, cancellationToken).ConfigureAwait(false);
            reporter?.FilePackaged();
        }

        reporter?.CompletePackaging();
    }

    private static FilesSortResult Sort(IEnumerable<FileEntry> files)
    {
        // Plain files get key 0 and thumbnails key 1; the next lookup then marks thumbnails 2 when
        // their Source path matches a stored original and 3 otherwise.
        ILookup<byte, FileEntry> filesByType = files.ToLookup(
            x => (byte)(x is ThumbnailFile ? 1 : 0));
        // The path comparer makes Contains match by relative path rather than by instance.
        var originals = filesByType[0].ToHashSet(new RelativePathEquilityComparer());
        var otherFiles = filesByType[1].Cast<ThumbnailFile>().ToLookup(
            x => originals.Contains(x.Source) ? (byte)2 : (byte)3);
        // Thumbnails of originals are keyed by relative path, so indexing with an original finds
        // every thumbnail whose Source shares its path.
        ILookup<FileEntry, ThumbnailFile> originalThumbnails =
            otherFiles[2].ToLookup(x => x.Source, new RelativePathEquilityComparer());
        // Thumbnails without a stored original are grouped by Source using FileEntry's own
        // equality, not by path, so each group fetches its source content once.
        ILookup<FileEntry, ThumbnailFile> thumbnailsOnly = otherFiles[3].ToLookup(x => x.Source);
        return new FilesSortResult(originals, originalThumbnails, thumbnailsOnly);
    }

    private async Task ArchiveOriginalFileAsync(
        ZipArchive archive, FileEntry file, IEnumerable<ThumbnailFile> thumbnails,
        CancellationToken cancellationToken)
    {
        using Stream? fileContent = await ProcessFileAsync(file, cancellationToken).ConfigureAwait(false);
        // A ResizedMediaFile can yield two entries; every other file yields one entry under its
        // own path.
        switch (file)
        {
            case ResizedMediaFile resizedFile:
                await ArchiveResizedFileAsync(archive, resizedFile, fileContent!, cancellationToken)
                    .ConfigureAwait(false);
                break;
            default:
                await ArchiveFileAsync(archive, file.RelativePath, fileContent!, cancellationToken).ConfigureAwait(false);
                break;
        }

        // Thumbnails are rendered after the original is copied and from the same stream, so they
        // reflect any preprocessing; the overload below rewinds it for each thumbnail.
        await ArchiveThumbnailsAsync(archive, fileContent!, thumbnails, cancellationToken).ConfigureAwait(false);
    }

    private async Task ArchiveThumbnailsAsync(
        ZipArchive archive, FileEntry sourceFile, IEnumerable<ThumbnailFile> thumbnails,
        CancellationToken cancellationToken)
    {
        using Stream fileContent = await GetFileContentAsync(sourceFile, cancellationToken).ConfigureAwait(false);
        await ArchiveThumbnailsAsync(archive, fileContent, thumbnails, cancellationToken).ConfigureAwait(false);
    }

    private async Task ArchiveThumbnailsAsync(
        ZipArchive archive, Stream sourceFileContent, IEnumerable<ThumbnailFile> thumbnails,
        CancellationToken cancellationToken)
    {
        foreach (ThumbnailFile thumbnail in thumbnails)
        {
            // Rewinding before every thumbnail lets each generator read the source from its start,
            // so the source stream must be seekable.
            sourceFileContent.Seek(0, SeekOrigin.Begin);
            cancellationToken.ThrowIfCancellationRequested();
            using Stream thumbnailContent = CreateThumbnail(thumbnail, sourceFileContent);
            await ArchiveFileAsync(archive, thumbnail.RelativePath, thumbnailContent, cancellationToken)
                .ConfigureAwait(false);
        }
    }

    private async Task ArchiveResizedFileAsync(
        ZipArchive archive, ResizedMediaFile file, Stream fileContent, CancellationToken cancellationToken)
    {
        string extension = Path.GetExtension(file.RelativePath);
        IFileResizer fileResizer = _fileResizerResolver.GetFileResizer(extension);
        var resizeSource = new ResizeFileSource(fileContent, extension);
        FileResizeResult resizeResult = await fileResizer
            .TryResizeAsync(resizeSource, file.Scaling, cancellationToken).ConfigureAwait(false);
        // The resizer may have consumed the stream, so it is rewound to let the copies below store
        // the full content.
        fileContent.Seek(0, SeekOrigin.Begin);
        if (!resizeResult.IsResized)
        {
            await ArchiveFileAsync(archive, file.RelativePath, fileContent, cancellationToken).ConfigureAwait(false);
            return;
        }
        
        // After a successful resize the unscaled content is kept too, under the path with an
        // "_orig" suffix added by FileUtility, while the resized content takes the entry's own
        // path.
        string originalFileName = FileUtility.AddSuffixToFileName(file.RelativePath, "_orig");
        await ArchiveFileAsync(archive, originalFileName, fileContent, cancellationToken).ConfigureAwait(false);
        using Stream resizedFileContent = resizeResult.FileContent!;
        await ArchiveFileAsync(archive, file.RelativePath, resizedFileContent, cancellationToken).ConfigureAwait(false);
    }

    private static async Task ArchiveFileAsync(ZipArchive archive, string filePath, Stream fileContent,
        CancellationToken cancellationToken)
    {
        // Each call adds a new entry, and the content is copied from the stream's current
        // position, so callers rewind first where needed.
        ZipArchiveEntry fileEntry = archive.CreateEntry(filePath, CompressionLevel.Optimal);
        using Stream zipEntryContent = fileEntry.Open();
        await fileContent.CopyToAsync(zipEntryContent, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns the raw stream when no preprocessor is registered for the extension or the
    /// preprocessor declines; otherwise the raw stream is closed and the processed one is returned.
    /// </summary>
    private async Task<Stream?> ProcessFileAsync(FileEntry file, CancellationToken cancellationToken)
    {
        Stream fileContent = await GetFileContentAsync(file, cancellationToken).ConfigureAwait(false);

        string extension = Path.GetExtension(file.RelativePath);
        if (!_filePreprocessorResolver.TryGetFilePreprocessor(extension, out IFilePreprocessor? filePreprocessor))
            return fileContent;

        FileProcessResult processResult = await filePreprocessor.TryProcessAsync(fileContent, cancellationToken).ConfigureAwait(false);
        if (!processResult.IsProcessed) return fileContent;

        fileContent.Close();
        return processResult.FileContent;
    }

    private async Task<Stream> GetFileContentAsync(FileEntry fileEntry, CancellationToken cancellationToken)
    {
        // The runtime type is used, so a subclass such as ResizedMediaFile can map to its own
        // content provider.
        Type fileType = fileEntry.GetType();
        IFileContentProvider provider = _contentProviderResolver.GetContentProvider(fileType);
        return await provider.GetContentAsync(fileEntry, cancellationToken).ConfigureAwait(false);
    }

    private class RelativePathEquilityComparer : EqualityComparer<FileEntry>
    {
        /// <summary>
        /// Two nulls compare equal, and a null against a non-null entry compares unequal.
        /// </summary>
        public override bool Equals(FileEntry? x, FileEntry? y) => x?.RelativePath == y?.RelativePath;

        public override int GetHashCode([DisallowNull] FileEntry obj) => obj.RelativePath.GetHashCode();
    }

    private Stream CreateThumbnail(ThumbnailFile thumbnail, Stream sourceContent)
    {
        string sourceExtension = Path.GetExtension(thumbnail.Source.RelativePath);
        string thumbnailExtension = Path.GetExtension(thumbnail.RelativePath);
        // The generator depends on both extensions, so a png source with a jpg thumbnail can use a
        // different generator than png to png.
        IThumbnailGenerator generator =
            _thumbnailGeneratorResolver.GetThumbnailGenerator(sourceExtension, thumbnailExtension);
        return generator.CreateThumbnail(new ThumbnailSource(sourceContent, sourceExtension), thumbnail.Settings);
    }
}
