/*
 * Builds the item model for one item id by fetching API resources and combining them. The public
 * GetItemAsync creates one set of API clients and hands it to every helper. A plain item is mapped
 * at once; an item set is mapped first, and then each child is fetched in Position order and given
 * the set. For each item, media metadata is collected first into a dictionary keyed by media id,
 * which the mappers then read. Every call is awaited one after another under the same cancellation
 * token.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Reads items through the Surpass APIs: the operations API gives the type, subject, tags and
/// enemies, the primary API the content and the media. An item set comes with its items, in the
/// set's order.
/// </summary>
public class SurpassApiItemProvider : ISurpassApiItemProvider
{
    /// <summary>
    /// The factory for the API clients; a new client set is created for each top-level call.
    /// </summary>
    private readonly ISurpassApisFactory _apisFactory;

    public SurpassApiItemProvider(ISurpassApisFactory apisFactory)
    {
        _apisFactory = apisFactory;
    }

    public async Task<Item> GetItemAsync(long itemId, CancellationToken cancellationToken = default)
    {
        var api = _apisFactory.Create();
        var itemOapi = await api.Oapi.GetItemAsync(itemId, cancellationToken).ConfigureAwait(false);

        // The first operations call picks the branch: only an item-set resource takes the long
        // path, and anything else returns as a single item with no set.
        if (itemOapi is not ItemSetOapiResource itemSetOapi)
        {
            return await GetItemAsync(api, itemOapi, null, cancellationToken).ConfigureAwait(false);
        }

        var version = await api.Oapi.GetItemVersionAsync(itemId, cancellationToken).ConfigureAwait(false);
        // Source materials and media items go into one sequence, so an id found in both is fetched
        // only once.
        var mediaMetadata = await GetMediaMetadataAsync(api,
            itemSetOapi.SourceMaterials.Concat(itemSetOapi.MediaItems).Select(x => (x.Id, x.ExternalId)),
            cancellationToken).ConfigureAwait(false);
        var enemies = await GetEnemyItemsAsync(api, itemSetOapi, cancellationToken).ConfigureAwait(false);
        // A null version becomes an empty string before mapping.
        var itemSet = MapItemSet.FromResource(itemSetOapi, version ?? string.Empty, mediaMetadata, enemies);

        // The children are read after the set is mapped because each child needs the set. Ordering
        // by Position puts position 1 before position 2 whatever order the API returns.
        foreach (var description in itemSetOapi.Items.OrderBy(x => x.Position))
        {
            var childOapi = await api.Oapi.GetItemAsync(description.Id, cancellationToken).ConfigureAwait(false);
            // Items! relies on the mapped set having a list. An exception from any child
            // propagates, so no partial set is returned.
            itemSet.Items!.Add(await GetItemAsync(api, childOapi, itemSet, cancellationToken).ConfigureAwait(false));
        }

        return itemSet;
    }

    /// <summary>
    /// An item of a set takes the set's subject.
    /// </summary>
    private static async Task<Item> GetItemAsync(SurpassApis api, ItemOapiResource itemOapi, ItemSet? itemSet,
        CancellationToken cancellationToken)
    {
        // The primary API resource is read by the same id as the operations resource.
        var resource = await api.Item.GetItemAsync(itemOapi.Id, cancellationToken).ConfigureAwait(false);
        var mediaMetadata = await GetMediaMetadataAsync(api, GetMedia(resource).Select(x => ((long)x.Id, x.ExternalId)),
            cancellationToken).ConfigureAwait(false);
        // For a standalone item itemSet is null, so its own subject from the operations resource
        // is mapped.
        var subject = itemSet?.Subject ?? MapSubject.FromResource(itemOapi.Subject);

        // Basic pages get their content from a separate call and are mapped without enemy items.
        if (BasicPageChecker.IsBasicPage(resource))
        {
            var basicPage = await api.BasicPage.GetBasicPageAsync(itemOapi.Id, cancellationToken).ConfigureAwait(false);
            return MapBasicPage.FromResource(resource, basicPage, mediaMetadata, subject, itemSet, itemOapi.TagGroups);
        }

        var enemies = await GetEnemyItemsAsync(api, itemOapi, cancellationToken).ConfigureAwait(false);
        return MapQuestion.FromResource(resource, mediaMetadata, subject, itemSet, enemies, itemOapi.TagGroups);
    }

    /// <summary>
    /// An enemy that is an item set is read with its items, which become the enemy's children.
    /// </summary>
    private static async Task<IEnumerable<EnemyItem>> GetEnemyItemsAsync(SurpassApis api, ItemOapiResource item,
        CancellationToken cancellationToken)
    {
        var enemyItems = new List<EnemyItem>();

        // Only enemies whose Child is null are mapped; the others are skipped.
        foreach (var enemy in item.EnemyItems.Where(x => x.Child == null))
        {
            // Only item-set enemies cost an extra call. The cast throws InvalidCastException if
            // that call does not return a set resource.
            enemyItems.Add(enemy.Item.Type == ItemTypeKey.ItemSet
                ? MapEnemyItem.FromResource(enemy,
                    (ItemSetOapiResource)await api.Oapi.GetItemAsync(enemy.Item.Id, cancellationToken).ConfigureAwait(false))
                : MapEnemyItem.FromResource(enemy));
        }

        return enemyItems;
    }

    /// <summary>
    /// Every media file that the item's content names: the mappers look each one up by id.
    /// </summary>
    private static IEnumerable<MediaItemDetailResource> GetMedia(ItemResource item)
    {
        // Each entry may be null when the item lacks that part, and each sequence may hold null
        // media where a component has none.
        IEnumerable<MediaItemDetailResource?>?[] media =
        [
            item.SourceMaterials,
            item.MediaItems,
            item.StemComponents?.Select(x => x.Media),
            item.MultipleChoiceQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),
            item.MultipleResponseQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),
            item.EitherOrQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),
            item.HotSpotQuestions?.Select(x => x.BackgroundImage?.MediaItem),
            item.GeneralFeedback?.SourceMaterials,
            item.GeneralFeedback?.MediaItems,
            item.CorrectFeedback?.SourceMaterials,
            item.CorrectFeedback?.MediaItems,
            item.IncorrectFeedback?.SourceMaterials,
            item.IncorrectFeedback?.MediaItems,
        ];

        // Drops the null sequences, flattens the rest, then drops null media; duplicates remain
        // here and are removed in GetMediaMetadataAsync.
        return media.Where(x => x != null).SelectMany(x => x!).Where(x => x != null)!;
    }

    /// <summary>
    /// Media kept outside the item bank (with an external id) has no file to read, so its metadata
    /// stays empty.
    /// </summary>
    private static async Task<Dictionary<long, MediaMetadata>> GetMediaMetadataAsync(SurpassApis api,
        IEnumerable<(long Id, string? ExternalId)> media, CancellationToken cancellationToken)
    {
        var metadata = new Dictionary<long, MediaMetadata>();

        foreach (var (id, externalId) in media)
        {
            // The first occurrence of an id wins: media 7 listed both as a source material and in
            // the stem is fetched once.
            if (metadata.ContainsKey(id))
                continue;

            metadata[id] = externalId is null
                ? MapMediaMetadata.FromResource(await api.Media.GetMediaAsync(id, cancellationToken).ConfigureAwait(false))
                : new MediaMetadata();
        }

        return metadata;
    }
}
