/*
 * Runs a validated import session in fixed stages. It creates a timestamped root folder and the
 * package's subfolder tree, uploads the importable media, imports each importable item with its
 * allowed tag groups, and can then gather the successful items into a list. A CreationDependencies
 * object carries the folder and media IDs from the earlier stages into item import, so folders and
 * media must be created before items. What is importable is read from the session's stored
 * validation results, matched by row index, media name and tag group name. An optional progress
 * reporter hears of each stage and of any failure, and the exception is then rethrown.
 */
using Surpass.Publisher.Features.SpreadsheetImport;
using System.Globalization;

namespace Surpass.Import.Spreadsheet;

public class SpreadsheetImportEngine(
    IItemImporter itemImporter,
    ITagGroupsImporter tagsImporter,
    IMediaImporter mediaImporter,
    IFoldersImporter foldersImporter,
    IItemListImporter itemListImporter
) : ISpreadsheetImportEngine
{
    private readonly IItemImporter _itemImporter = itemImporter;
    private readonly ITagGroupsImporter _tagsImporter = tagsImporter;
    private readonly IMediaImporter _mediaImporter = mediaImporter;
    private readonly IFoldersImporter _foldersImporter = foldersImporter;
    private readonly IItemListImporter _itemListImporter = itemListImporter;

    public async Task<ImportResult> ImportAsync(
        ImportSession session,
        IProgress<ImportProgress>? progress,
        CancellationToken ct
    )
    {
        var settings = session.Settings;
        var importDependencies = new CreationDependencies();
        var importableItems = GetItemsToImport(session);
        var importableTagsNames = GetImportableTagGroupsNames(session);
        var importableMedia = GetMediaToImport(session);
        // The reporter gets the importable item and media counts up front. It is null when no
        // progress sink is given, which is why every report call is null-conditional.
        var reporter = progress != null ? new ImportProgressReporter(progress, importableItems.Length, importableMedia.Length) : null;

        try
        {
            reporter?.StartCreatingFolders();
            // The root folder name is the original file name plus the current local time in the
            // culture's short "g" format, so two imports of one file within the same minute get
            // the same folder name.
            var importedFileName = GetFileNameWithTimestamp(session.OriginalFileName);

            // create main folder for import
            importDependencies.MainFolderId = await
                _foldersImporter.CreateFolder(importedFileName, settings.Subject.Reference, default, ct).ConfigureAwait(false);
            // create folders with structure from package
            importDependencies.FolderIdByRelativePath = await
                ImportFoldersStructureAsync(importableItems, settings.Subject, importDependencies.MainFolderId, ct).ConfigureAwait(false);
            reporter?.FinishCreatingFolders();

            // 2. Import Media if any
            if (importableMedia.Length > 0)
            {
                reporter?.StartImportingMedia();
                // MediaIdByKey stays unset when no media is importable.
                importDependencies.MediaIdByKey = await
                    ImportMediaAsync(session, importableMedia, settings.Subject, reporter, ct).ConfigureAwait(false);
                reporter?.FinishImportingMedia();
            }

            // 3. Import items
            reporter?.StartImportingItems();
            // The dependencies passed here hold the root folder ID, the folder IDs by path and the
            // media IDs, so this step has to follow the folder and media steps.
            var itemsImportResults = await
                ImportItemsAsync(importableItems, importableTagsNames, importDependencies, reporter, ct).ConfigureAwait(false);
            reporter?.FinishImportingItems();

            // 4. Create item list if choosed in settings
            if (settings.AddImportedItemsToList)
            {
                reporter?.StartCreatingItemList();
                // This runs after all items because the list is built from their result IDs.
                await CreateItemListAsync(itemsImportResults, session, ct).ConfigureAwait(false);
                reporter?.FinishCreatingItemList();
            }
            return new ImportResult(itemsImportResults);
        }
        catch (Exception)
        {
            // An exception from any stage marks the import as failed on the reporter and is
            // rethrown unchanged. Folders, media or items already created are not removed here.
            reporter?.FailedImport();
            throw;
        }
    }

    private static string GetFileNameWithTimestamp(string nameBase)
    {
        var currentTime = DateTime.Now.ToString("g", CultureInfo.CurrentCulture);
        return $"{nameBase} {currentTime}";
    }

    private Task<Dictionary<string, long>> ImportFoldersStructureAsync(Item[] items, Subject subject, long? mainFolder, CancellationToken ct)
    {
        // OfType<string> drops items with no folder or with a null path. The HashSet then merges
        // exact duplicates (case-sensitive), so each distinct path is passed once to be created
        // under mainFolder.
        var relativePaths = items.Select(x => x.Folder?.RelativePath).OfType<string>().ToHashSet();
        return _foldersImporter.CreateFoldersStructureAsync(relativePaths, mainFolder, subject.Reference, ct);
    }

    private async Task<Dictionary<MediaKey, long>> ImportMediaAsync(
        ImportSession session,
        MediaMetadata[] importableMedia,
        Subject subject,
        ImportProgressReporter? reporter,
        CancellationToken ct
    )
    {
        // Paths are compared without regard to case here, matching the grouping in
        // GetMediaToImport, so "img/A.png" and "IMG/a.png" share one role set.
        var rolesByPath = new Dictionary<string, HashSet<MediaRole>>(StringComparer.OrdinalIgnoreCase);

        // 1. Build a lookup table of roles for each media file path
        var validations = session.ValidationResult.Media.Where(m => m.IsImportable);

        // A path that was validated under several roles, for example once as Step3 and once as
        // SourceMaterial, ends up with both roles in its set.
        foreach (var validation in validations)
        {
            var path = validation.Name;
            if (!rolesByPath.TryGetValue(path, out var roles))
            {
                rolesByPath[path] = roles = [];
            }
            roles.Add(validation.Role);
        }

        var importedMedia = new Dictionary<MediaKey, long>();

        // 2. Import media and map results to roles
        foreach (var media in importableMedia)
        {
            // Media whose path has no importable validation entry is skipped without a message.
            if (rolesByPath.TryGetValue(media.RelativePath, out var roles) && roles.Count > 0)
            {    
                // uload the single physical file
                var mediaId = await _mediaImporter.ImportAsync(media, subject.Reference, ct).ConfigureAwait(false);
                // A null ID adds no keys and reports no progress for this file.
                if (mediaId is not null)
                {
                    // map the same ID to every Role found for this path
                    foreach (var role in roles)
                    {
                        // For example, one uploaded "a.png" with roles {Step3, SourceMaterial}
                        // yields two keys that point at the same ID.
                        importedMedia[new MediaKey(media.RelativePath, role)] = mediaId.Value;
                    }
                    reporter?.MediaImported();
                }
            }
        }
        return importedMedia;
    }

    private async Task<IList<ItemImportResult>> ImportItemsAsync(
        Item[] items,
        string[] importableTagsNames,
        CreationDependencies importDependencies,
        ImportProgressReporter? reporter,
        CancellationToken ct
    )
    {
        // There is one result per input item, in input order, whether or not the import succeeded.
        var itemsImportResults = new List<ItemImportResult>(items.Length);
        foreach (var item in items)
        {
            // import item basic info
            var itemImportResult = await _itemImporter.ImportItemAsync(item, importDependencies, ct).ConfigureAwait(false);

            if (itemImportResult.IsSuccess)
            {
                // import tags
                if (itemImportResult.Id != null)
                {
                    long id = itemImportResult.Id.GetValueOrDefault();
                    // Only tag groups whose names passed validation are sent. Contains on the
                    // array compares names exactly and case-sensitively.
                    var tagsToImport = item.TagGroups.Where(x => importableTagsNames.Contains(x.Name)).ToArray();

                    if (tagsToImport.Length > 0)
                    {
                        var tagsImportResult = await _tagsImporter.ImportTagsAsync(id, tagsToImport, ct).ConfigureAwait(false);
                        if (!tagsImportResult.IsSuccess)
                        {
                            // A tag failure does not fail the item; it only adds a warning to that
                            // item's errors.
                            var error = new ErrorMessage(ErrorLevel.Warning, "Tags could not be added to the item");
                            itemImportResult.Errors.Add(error);
                        }
                    }
                }
            }
            itemsImportResults.Add(itemImportResult);
            reporter?.ItemImported();
        }
        return itemsImportResults;
    }

    private async Task CreateItemListAsync(
        IEnumerable<ItemImportResult> itemsImportResults,
        ImportSession session,
        CancellationToken ct
    )
    {
        // The name is computed again rather than reused from the root folder, so the two names
        // differ if the minute changes between them.
        var importedItemListName = GetFileNameWithTimestamp(session.OriginalFileName);
        // Successful results with a null ID are dropped by OfType<long>. The query is deferred and
        // is only enumerated when the list importer reads ItemIds.
        var itemIds = itemsImportResults.Where(x => x.IsSuccess).Select(x => x.Id).OfType<long>();
        var itemList = new ItemList
        {
            ItemIds = itemIds,
            Name = importedItemListName,
            Reference = importedItemListName,
            Subject = session.Settings.Subject
        };

        var itemListId = await _itemListImporter.CreateItemListAsync(itemList, ct).ConfigureAwait(false);
        
        if (itemListId == null)
        {
            var error = new ErrorMessage(ErrorLevel.Warning, "Item list could not be created for the imported items");
            // Every successful item gets the same warning instance. Failed items get nothing.
            foreach (var itemResult in itemsImportResults.Where(x => x.IsSuccess))
            {
                itemResult.Errors.Add(error);
            }
        }
    }

    private static Item[] GetItemsToImport(ImportSession session)
    {
        // Items are matched by RowIndex. An item with no validation result at all, such as one for
        // which no validator was found, is never imported.
        var importableLocations = session.ValidationResult.Items
            .Where(v => v.IsImportable)
            .Select(v => v.RowIndex)
            .ToHashSet();

        return session.Items
            .Where(i => importableLocations.Contains(i.RowIndex))
            .ToArray();
    }

    private static string[] GetImportableTagGroupsNames(ImportSession session)
        => session.ValidationResult.TagGroups.Where(t => t.IsImportable).Select(t => t.Name).ToArray();

    private static MediaMetadata[] GetMediaToImport(ImportSession session)
    {
        // These names use the default case-sensitive comparer, so the group key below, which keeps
        // the first entry's casing, must match a validation name exactly.
        var importableMediaNames = session.ValidationResult.Media
            .Where(m => m.IsImportable)
            .Select(m => m.Name)
            .ToHashSet();

        // Entries whose paths match when case is ignored collapse to their first entry, so a file
        // referenced both as Step3 and as SourceMaterial is uploaded once. ImportMediaAsync then
        // maps its ID to every role.
        return session.Media
            .GroupBy(m => m.RelativePath, StringComparer.OrdinalIgnoreCase)
            .Where(g => importableMediaNames.Contains(g.Key))
            .Select(g => g.First())
            .ToArray();
    }
}
