/*
 * Main entry point for import into Surpass database:
 * 1. Parse and validate memory package and spreadsheet contents
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Validation and import are separate calls. They are linked only by the session saved in the
/// session store, whose ID is returned inside the validation result.
/// </summary>
public class SpreadsheetImporter(
    IImportSessionStore sessionStore,
    ISpreadsheetDeserializer spreadsheetDeserializer,
    ITagGroupsValidator tagsValidator,
    IItemValidatorFactory itemValidatorFactory,
    IMediaValidator mediaValidator,
    ISpreadsheetImportEngine importEngine
) : ISpreadsheetImporter
{
    private readonly IImportSessionStore _sessionStore = sessionStore;
    private readonly ISpreadsheetDeserializer _spreadsheetDeserializer = spreadsheetDeserializer;
    private readonly ITagGroupsValidator _tagsValidator = tagsValidator;
    private readonly IItemValidatorFactory _itemValidatorFactory = itemValidatorFactory;
    private readonly IMediaValidator _mediaValidator = mediaValidator;
    private readonly ISpreadsheetImportEngine _importEngine = importEngine;

    /// <summary>
    /// Parsing comes first because media and tag validation both read from the parsed items. All
    /// findings collect in the deserializer's result object, which is stored on the session and
    /// returned to the caller.
    /// </summary>
    public async Task<PackageValidationResult> InitializeImportSessionAsync(Stream package, string fileName, SpreadsheetImportSettings settings, CancellationToken ct)
    {
        // 1. Create session from input stream
        var session = await ImportSessionFactory.CreateFromStreamAsync(package, ct).ConfigureAwait(false);
        session.Settings = settings;
        session.OriginalFileName = fileName;
        // Cancellation is checked only between steps. After the session is saved, the token is
        // honoured only as far as the store call does.
        ct.ThrowIfCancellationRequested();

        // 2. Parse spreadsheet
        using Stream spreadsheetStream = session.GetXlsxStream();
        var (packageItems, deserializationValidationResult) = _spreadsheetDeserializer.DeserializeSpreadsheet(spreadsheetStream);

        // Override subject from settings
        packageItems = packageItems.Select(x => x with { Subject = settings.Subject });

        // packageItems stays a deferred query, so each later step re-runs the subject projection
        // instead of reading the materialized session.Items.
        session.Items = [.. packageItems];

        ct.ThrowIfCancellationRequested();

        // 3. Validate all items
        ValidateItems(packageItems, deserializationValidationResult);

        // 4. Validate all media
        session.Media = ProcessMedia(packageItems, deserializationValidationResult, session);

        // 5. Validate tags
        await ValidateTagGroupsAsync(packageItems, settings, deserializationValidationResult, ct).ConfigureAwait(false);

        // Save session for future import
        session.ValidationResult = deserializationValidationResult;
        // The session is saved only after every validation step, so the stored result already
        // includes item, media and tag findings.
        await _sessionStore.SaveAsync(session, ct).ConfigureAwait(false);
        // The caller passes this ID to ImportPackageAsync.
        deserializationValidationResult.SessionId = session.Id;

        return deserializationValidationResult;
    }

    /// <summary>
    /// Imports a previously validated memory package to Surpass database
    /// </summary>
    public async Task<ImportResult> ImportPackageAsync(
        Guid sessionId,
        IProgress<ImportProgress>? progress = null,
        CancellationToken ct = default
    )
    {
        // A missing or unknown session ID throws instead of importing anything.
        var session = await _sessionStore.GetAsync(sessionId, ct).ConfigureAwait(false)
            ?? throw new InvalidOperationException("Import Session is not found. The source package must be provided for validation first");

        return await _importEngine.ImportAsync(session, progress, ct).ConfigureAwait(false);
    }


    /// <summary>
    /// Items without a validator add no entry, which later keeps them out of the engine's import
    /// set.
    /// </summary>
    private void ValidateItems(IEnumerable<Item> items, PackageValidationResult validationResult)
    {
        foreach (var item in items)
        {
            if (TryGetItemValidator(item, out var validator))
            {
                var validation = validator.Validate(item);
                validationResult.Items.Add(validation);
            }
        }
    }

    /// <summary>
    /// Any exception thrown by GetValidator, not only a missing registration, is treated as "no
    /// validator".
    /// </summary>
    private bool TryGetItemValidator(Item item, [NotNullWhen(true)] out IItemValidator? validator)
    {
        try
        {
            var type = item.GetType();
            validator = _itemValidatorFactory.GetValidator(type);
            return true;
        }
        catch
        {
            // no validator for plain (empty) item that doesn't require validation
            validator = null;
            return false;
        }
    }

    private MediaMetadata[] ProcessMedia(IEnumerable<Item> items, PackageValidationResult validationResult, ImportSession session)
    {
        // Each role's references are deduplicated by exact relative path, but the same path can
        // still appear in both lists.
        var mediaItems = ResolveMedia(
            items.SelectMany(x => x.MediaItems).DistinctBy(x => x.RelativePath),
            validationResult,
            MediaRole.Step3,
            session
        );
        var sourceMaterials = ResolveMedia(
            items.SelectMany(x => x.SourceMaterials).DistinctBy(x => x.RelativePath),
            validationResult,
            MediaRole.SourceMaterial,
            session
        );
        // Files that were not found are already recorded by ResolveMedia, so only files present on
        // disk reach the media validator.
        ValidateMedia([.. mediaItems, .. sourceMaterials], validationResult);
        return [.. mediaItems, .. sourceMaterials];
    }

    private static MediaMetadata[] ResolveMedia(
        IEnumerable<RawMediaReference> mediaReferences,
        PackageValidationResult validationResult,
        MediaRole role,
        ImportSession session
    )
    {
        return [.. mediaReferences.Select(raw =>
        {
            var fullPath = session.GetAbsoluteMediaPath(raw.RelativePath);

            // A file missing from the package becomes a warning result tagged with its role and is
            // left out of the returned array.
            if (fullPath == null)
            {
                var error = new ErrorMessage(ErrorLevel.Warning, $"{MediaMessage.Noun(role)} with name '{raw.RelativePath}' is not found");
                validationResult.Media.Add(new MediaValidationResult
                {
                    Name = raw.RelativePath,
                    ValidationErrorMessages = [error],
                    Role = role
                });
                return null;
            }

            return new MediaMetadata(
                raw.RelativePath,
                fullPath,
                new FileInfo(fullPath).Length,
                role
            );
        }).Where(meta => meta != null).Cast<MediaMetadata>()];
    }

    private void ValidateMedia(IEnumerable<MediaMetadata> mediaList, PackageValidationResult validationResult)
    {
        foreach (var metadata in mediaList)
        {
            var mediaValidation = _mediaValidator.Validate(metadata);
            validationResult.Media.Add(mediaValidation);
        }
    }

    private async Task ValidateTagGroupsAsync(IEnumerable<Item> items, SpreadsheetImportSettings settings, PackageValidationResult validationResult, CancellationToken ct)
    {
        // Tag group names are deduplicated case-sensitively and validated against the subject from
        // the settings.
        var tagsNames = items.SelectMany(x => x.TagGroups).Select(x => x.Name).Distinct().ToArray();
        var tagsValidation = await _tagsValidator.ValidateAsync(tagsNames, settings.Subject.Reference, ct).ConfigureAwait(false);

        validationResult.TagGroups.AddRange(tagsValidation);
    }
}
