/*
 * Collects export validation messages for an item of type T, each an ErrorMessage with an Error or
 * Warning level. The public Validate concatenates checks on the publish ID, the item-set and
 * question stem components, enemy items, tag groups, media items and source materials, then
 * removes duplicate messages and copies the result to an array. Stem components go through
 * ValidateMultimedia, which checks the attached media's file extension against the target platform
 * and passes Text and MathMl to the injected HTML validator. Derived validators override Validate,
 * call this base version and append their own checks.
 */
using Surpass.Export.SyreRia.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.SyreRia;

/// <inheritdoc/>
public class ItemValidator<T> : IItemValidator<T> where T : Item
{
    /// <summary>
    /// Injected HTML checker. ValidateHtml forwards to it, so every Text and MathMl string from
    /// stem components reaches it together with the target platform and area label.
    /// </summary>
    private readonly IHtmlValidator _htmlValidator;

    /// <summary>
    /// Creates a new instance of the <see cref="ItemValidator{T}"/>.
    /// </summary>
    public ItemValidator(IHtmlValidator htmlValidator)
    {
        _htmlValidator = htmlValidator;
    }

    /// <summary>
    /// Non-generic entry point. An item that is not a T, including null, throws
    /// ArgumentOutOfRangeException instead of returning messages. Otherwise it dispatches to the
    /// virtual Validate, so a derived override still runs.
    /// </summary>
    IEnumerable<ErrorMessage> IItemValidator.Validate(Item item, ExportSettings settings) =>
        item is not T parsedItem
            ? throw new ArgumentOutOfRangeException(nameof(item))
            : Validate(parsedItem, settings);

    /// <inheritdoc/>
    public virtual IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings) =>
        ValidatePublishId(item)
            .Concat(ValidateItemSetAreas(item, settings))
            .Concat(ValidateQuestionAreas(item, settings))
            .Concat(ValidateEnemies(item))
            .Concat(ValidateTags(item))
            .Concat(ValidateMedias(item, settings))
            .Concat(ValidateSourceMaterial(item, settings))
            .Distinct()
            .ToArray();

    /// <summary>
    /// An empty, null or whitespace-only publish ID gives one Error. Because of the yield, the
    /// check runs only when the caller enumerates the result.
    /// </summary>
    private static IEnumerable<ErrorMessage> ValidatePublishId(T item)
    {
        if (string.IsNullOrWhiteSpace(item.PublishId))
        {
            yield return new ErrorMessage(ErrorLevel.Error, "PublishId is blank or contains whitespace");
        }
    }

    private IEnumerable<ErrorMessage> ValidateItemSetAreas(T item, ExportSettings settings)
    {
        IEnumerable<ErrorMessage> validations = [];

        // Items outside a set have no set-level stem components, so nothing is checked and the
        // empty sequence is returned.
        if (item.ItemSet is null)
        {
            return validations;
        }

        foreach (var stemComponent in item.ItemSet.StemComponents)
        {
            // Each component's messages are prefixed with 'ItemSet info area' so they can be told
            // apart from the item's own question area.
            validations = validations.Concat(ValidateMultimedia(stemComponent, settings.TargetPlatform, "ItemSet info area"));
        }

        return validations;
    }
    
    private IEnumerable<ErrorMessage> ValidateQuestionAreas(T item, ExportSettings settings)
    {
        IEnumerable<ErrorMessage> validations = [];

        foreach (var stemComponent in item.StemComponents)
        {
            validations = validations.Concat(ValidateMultimedia(stemComponent, settings.TargetPlatform, "Question area"));
        }

        return validations;
    }
    
    private static IEnumerable<ErrorMessage> ValidateEnemies(T item)
    {
        IEnumerable<ErrorMessage> validations = [];

        // Enemies listed on the item and on its item set, if any, are checked together; a missing
        // set adds nothing.
        var enemyItems = item.EnemyItems.Concat(item.ItemSet?.EnemyItems ?? Enumerable.Empty<EnemyItem>());
        
        foreach (var enemyItem in enemyItems)
        {
            validations = validations.Concat(ValidatePublishId(enemyItem));
            
            // An enemy that is itself a set also has each child's publish ID checked, so a set
            // with two children can give up to three Errors.
            if(enemyItem is EnemyItemSet enemyItemSet)
            {
                validations = validations.Concat(enemyItemSet.Children.SelectMany(ValidatePublishId));
            }
        }
        
        return validations;
    }

    private static IEnumerable<ErrorMessage> ValidateTags(T item)
    {
        foreach (var group in item.TagGroups)
        {
            if (string.IsNullOrWhiteSpace(group.Name))
            {
                yield return new ErrorMessage(ErrorLevel.Warning, "Tags: tag group name is blank or contains whitespace");
            }

            // A group with no values is an Error, unlike the other tag problems here, which are
            // only Warnings.
            if (!group.TagValues.Any())
            {
                yield return new ErrorMessage(ErrorLevel.Error, $"Tags: tag group '{group.Name}' does not have any tag values");
            }

            foreach (var tag in group.TagValues)
            {
                // A null value makes the lifted comparison false, so it is reported once by the
                // blank check below instead. A value of 300 spaces triggers both the length and
                // the blank warning.
                if (tag.Value?.Length > 256)
                {
                    yield return new ErrorMessage(ErrorLevel.Warning, $"Tags: tag group '{group.Name}' has tag value which exceeds 256 characters. It will be suppressed");
                }

                if (string.IsNullOrWhiteSpace(tag.Value))
                {
                    yield return new ErrorMessage(ErrorLevel.Warning, $"Tags: tag value for group '{group.Name}' is blank or contains whitespace");
                }
            }
        }
    }

    private static IEnumerable<ErrorMessage> ValidatePublishId(EnemyItem item)
    {
        if (string.IsNullOrWhiteSpace(item.PublishId))
        {
            yield return new ErrorMessage(ErrorLevel.Error, $"PublishId is blank or contains whitespace for enemy item with ID: {item.Id}");
        }
    }

    /// <summary>
    /// Validates the specified <see cref="string"/>.
    /// </summary>
    protected IEnumerable<ErrorMessage> ValidateHtml(string htmlString, TargetPlatform targetPlatform, string? componentName = null) =>
        _htmlValidator.Validate(htmlString, targetPlatform, componentName);

    /// <summary>
    /// Validates the specified <see cref="MultimediaComponent"/>.
    /// </summary>
    protected IEnumerable<ErrorMessage> ValidateMultimedia(MultimediaComponent component, TargetPlatform targetPlatform, string? componentName = null)
    {
        var media = component.Media;

        IEnumerable<ErrorMessage> validations = Enumerable.Empty<ErrorMessage>();

        if (media is not null)
        {
            if (!IsSupportedMedia(media, targetPlatform, componentName, out var error))
            {
                validations = validations.Append(error);
            }
        }
        
        // Text and MathMl are validated independently, so a component with both can produce HTML
        // messages for each under the same component name.
        if (component.Text != null)
        {
            validations = validations.Concat(ValidateHtml(component.Text, targetPlatform, componentName));
        }

        if (component.MathMl != null)
        {
            validations = validations.Concat(ValidateHtml(component.MathMl, targetPlatform, componentName));
        }

        return validations;
    }

    /// <summary>
    /// Validates the medias of the specified <typeparamref name="T"/>.
    /// </summary>
    protected IEnumerable<ErrorMessage> ValidateSourceMaterial(T item, ExportSettings settings) =>
        ValidateMedias(item.SourceMaterials, settings.TargetPlatform, "Source material");

    /// <summary>
    /// Validates the medias of the specified <typeparamref name="T"/>.
    /// </summary>
    protected IEnumerable<ErrorMessage> ValidateMedias(T item, ExportSettings settings) =>
        ValidateMedias(item.MediaItems, settings.TargetPlatform, "Medias");

    /// <summary>
    /// Validates the specified <see cref="Media"/>.
    /// </summary>
    protected IEnumerable<ErrorMessage> ValidateMedias(IEnumerable<Media> medias, TargetPlatform targetPlatform, string? componentName = null)
    {
        IEnumerable<ErrorMessage> validations = Enumerable.Empty<ErrorMessage>();

        foreach (var media in medias)
        {
            if (!IsSupportedMedia(media, targetPlatform, componentName, out var error))
            {
                validations = validations.Append(error);
            }
        }

        return validations;
    }

    /// <summary>
    /// Resets error to null and sets it to a Warning only when MediaHelper rejects the file
    /// extension for the platform. It returns true exactly when error stays null, which keeps the
    /// NotNullWhen(false) contract that callers rely on before appending it.
    /// </summary>
    private static bool IsSupportedMedia(Media media, TargetPlatform targetPlatform, string? componentName, [NotNullWhen(false)] out ErrorMessage? error)
    {
        error = null;

        if (!MediaHelper.IsSupportedMedia(media.Metadata.FileExtension, targetPlatform))
        {
            error = new ErrorMessage(ErrorLevel.Warning, $"{componentName}: media with ID {media.Id} is not supported. It will be suppressed");
        }

        return error is null;
    }
}
