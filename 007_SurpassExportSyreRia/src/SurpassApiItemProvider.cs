/*
 * Builds export models for a Surpass item by combining several Surpass API calls. The OAPI
 * resource decides whether the item is a set, and the item resource supplies content. Media, enemy
 * and tag lookups then feed the mapper calls. For a set, each member is fetched one after another
 * in position order and is handed the set's subject and set model, so the member's mapping can see
 * the set's tags. One API client is created per public call and passed through every private
 * helper, and no other state is kept between calls.
 */
using HtmlAgilityPack;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.SyreRia
{
    public class SurpassApiItemProvider : ISurpassApiItemProvider
    {
        /// <summary>
        /// Only used to create one API client per public GetItemAsync call.
        /// </summary>
        private readonly ISurpassApisFactory _apisFactory;

        public SurpassApiItemProvider(ISurpassApisFactory apisFactory)
        {
            _apisFactory = apisFactory;
        }

        /// <summary>
        /// An item set comes back as the set model holding its items, fetched in the set's order;
        /// any other item as its own model.
        /// </summary>
        public async Task<Item?> GetItemAsync(long itemId, CancellationToken cancellationToken = default)
        {
            // This single client is threaded through every helper below, so all requests for one
            // export go through it.
            var api = _apisFactory.CreateApi();
            // This OAPI lookup only supplies the subject and the set test; non-set items are
            // fetched again through api.Item in the private overload, and sets through
            // GetItemSetAsync.
            var item = await api.Oapi.GetItemAsync(itemId, cancellationToken).ConfigureAwait(false);
            var subject = MapSubject.FromResource(item.Subject);
            if (item is not ItemSetOapiResource)
            {
                return await GetItemAsync(api, itemId, subject, null, cancellationToken).ConfigureAwait(false);
            }

            (ItemSetOapiResource itemSet, ItemSet itemSetModel) = await GetItemSetAsync(api, itemId, true, cancellationToken).ConfigureAwait(false);
            var items = await GetItemsAsync(
                api,
                itemSet.Items.OrderBy(x => x.Position).Select(x => x.Id),
                itemSetModel,
                cancellationToken).ConfigureAwait(false);
            // Members are appended only after every one of them has been mapped, so while they are
            // mapped no members are added to the set model here.
            itemSetModel.Items.AddRange(items);

            return itemSetModel;
        }

        private static async Task<IEnumerable<Item>> GetItemsAsync(
            SurpassApis api,
            IEnumerable<long> itemIds,
            ItemSet itemSet,
            CancellationToken cancellationToken)
        {
            // Checked once up front; cancellation during the loop relies on the token passed to
            // each fetch.
            cancellationToken.ThrowIfCancellationRequested();

            // Count() runs the deferred OrderBy/Select query once for the capacity, and the
            // foreach runs it again.
            var items = new List<Item>(itemIds.Count());
            foreach (var id in itemIds)
            {
                // Awaited one at a time, so if any member's fetch throws, the whole call fails and
                // the members already mapped are discarded.
                var item = await GetItemAsync(api, id, itemSet.Subject, itemSet, cancellationToken).ConfigureAwait(false);
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// The tag groups mark PACSIM questions and protected font styles. Basic pages and
        /// questions each have their own mapping, with the set passed along.
        /// </summary>
        private static async Task<Item> GetItemAsync(
            SurpassApis api,
            long id,
            Subject subject,
            ItemSet? itemSet,
            CancellationToken cancellationToken)
        {
            var itemResource = await api.Item.GetItemAsync(id, cancellationToken).ConfigureAwait(false);
            // The media, enemy and tag helpers run in sequence, and the enemy and tag helpers each
            // fetch this item's OAPI resource again by id.
            var mediaMetadata = await GetMediaMetadataAsync(api, itemResource, cancellationToken).ConfigureAwait(false);
            var enemyItems = await GetEnemyItemsAsync(api, itemResource, cancellationToken).ConfigureAwait(false);
            var tagGroups = await GetTagGroupsAsync(api, itemResource, cancellationToken).ConfigureAwait(false);
            // The item's own tags win; the set's tags are consulted only when the item has no
            // pacsim value.
            var isPacsimItem = GetIsPacsimItem(tagGroups, itemSet);
            // False means only tag values not flagged as set tags can switch on style protection
            // for an item.
            var keepTextStyles = GetKeepFontStylesFlag(tagGroups, false);

            // Basic pages carry no question; their kind and additional info come from the basic
            // page resource.
            if (itemResource.ItemType == ItemKind.Passive)
            {
                var basicPage = await api.BasicPage.GetBasicPageAsync(id, cancellationToken).ConfigureAwait(false);
                return MapBasicPage.FromResource(itemResource, basicPage, mediaMetadata, subject, itemSet, tagGroups, isPacsimItem, keepTextStyles);
            }

            return MapQuestion.FromResource(itemResource, mediaMetadata, subject, itemSet, enemyItems, tagGroups, isPacsimItem, keepTextStyles);
        }

        private static async Task<(ItemSetOapiResource Item, ItemSet Model)> GetItemSetAsync(
            SurpassApis api,
            long itemSetId,
            bool withEnemies,
            CancellationToken cancellationToken)
        {
            // The cast throws if the id is not a set; callers reach here only after checking the
            // OAPI type or the enemy's ItemTypeKey.
            var item = (ItemSetOapiResource)(await api.Oapi.GetItemAsync(itemSetId, cancellationToken).ConfigureAwait(false))!;
            // A missing version is passed on as an empty string.
            var version = await api.Oapi.GetItemVersionAsync(item.Id, cancellationToken).ConfigureAwait(false);
            var mediaMetadata = await GetMediaMetadataAsync(api, item, cancellationToken).ConfigureAwait(false);
            var enemies = withEnemies
                ? await GetEnemyItemsAsync(api, item, cancellationToken).ConfigureAwait(false)
                : null;
            // True means only tag values flagged as set tags count for the set itself.
            var model = MapItemSet.FromResource(item, version ?? string.Empty, mediaMetadata, enemies, GetKeepFontStylesFlag(item.TagGroups, true));

            return (item, model);
        }

        private static async Task<IEnumerable<EnemyItem>> GetEnemyItemsAsync(
            SurpassApis api,
            ItemResource item,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Enemy data is read from the OAPI resource, so the item resource's id is used to
            // fetch it.
            var itemOapiResource = await api.Oapi.GetItemAsync(item.Id!.Value, cancellationToken).ConfigureAwait(false);

            return await GetEnemyItemsAsync(api, itemOapiResource!, cancellationToken).ConfigureAwait(false);
        }

        private static async Task<IEnumerable<EnemyItem>> GetEnemyItemsAsync(
            SurpassApis api,
            ItemOapiResource item,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var enemyItems = new List<EnemyItem>();

            // Only entries whose Child is null are mapped; all other entries are skipped.
            foreach (var enemyItemResource in item.EnemyItems.Where(x => x.Child == null))
            {
                cancellationToken.ThrowIfCancellationRequested();

                // For an enemy that is a set, the set resource is loaded, without its own enemies,
                // so the mapper gets the set's details; other enemies are mapped from the entry
                // alone.
                if (enemyItemResource.Item.Type == ItemTypeKey.ItemSet)
                {
                    var (itemSetResource, _) = await GetItemSetAsync(api, enemyItemResource.Item.Id, false, cancellationToken).ConfigureAwait(false);

                    enemyItems.Add(MapEnemyItem.FromResource(enemyItemResource, itemSetResource));
                }
                else
                {
                    enemyItems.Add(MapEnemyItem.FromResource(enemyItemResource));
                }
            }

            return enemyItems;
        }

        private static async Task<IEnumerable<ItemTagGroupOapiResource>> GetTagGroupsAsync(
            SurpassApis api,
            ItemResource item,
            CancellationToken cancellationToken)
        {
            // Tag groups come from the OAPI resource, fetched again for the same id.
            var itemOapiResource = await api.Oapi.GetItemAsync(item.Id!.Value, cancellationToken).ConfigureAwait(false);

            return itemOapiResource!.TagGroups;
        }

        private static bool GetIsPacsimItem(IEnumerable<ItemTagGroupOapiResource> tags, ItemSet? itemSet)
        {
            // Matches case-insensitively in any tag group, so a value of "PACSIM" or "Pacsim" both
            // count.
            if (!tags.SelectMany(x => x.TagValues).Any(x => x.Value.ToLower() == "pacsim"))
            {
                // An item outside a set is never pacsim unless its own tags say so.
                return itemSet is null
                    ? false
                    : itemSet.TagGroups.SelectMany(x => x.TagValues).Any(x => x.Value.ToLower() == "pacsim");
            }

            return true;
        }

        private static bool GetKeepFontStylesFlag(IEnumerable<ItemTagGroupOapiResource> tags, bool isItemSet)
        {
            // Example: a group named "ProtectedFontStyles" holding value "ALL" with IsItemSetTag
            // true turns the flag on for the set but not for its members.
            return tags
                .Where(tagGroup => tagGroup.Name.ToLower() == "protectedfontstyles")
                .SelectMany(tagGroup => tagGroup.TagValues)
                .Any(tagValue => tagValue.Value.ToLower() == "all" && tagValue.IsItemSetTag == isItemSet);
        }

        private static async Task<Dictionary<long, MediaMetadata>> GetMediaMetadataAsync(
            SurpassApis api,
            ItemResource item,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Question lists may be null and hotspot images may be missing; ConcatNotNull drops
            // both null collections and null entries before the loop.
            var media = ConcatNotNull<MediaItemDetailResource>(
                item.SourceMaterials,
                item.MediaItems,
                item.StemComponents.Select(x => x.Media),
                item.MultipleChoiceQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),
                item.MultipleResponseQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),
                item.EitherOrQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),
                item.HotSpotQuestions?.Select(x => x.BackgroundImage?.MediaItem),
                item.CorrectFeedback?.MediaItems,
                item.CorrectFeedback?.SourceMaterials,
                item.IncorrectFeedback?.MediaItems,
                item.IncorrectFeedback?.SourceMaterials,
                item.GeneralFeedback?.MediaItems,
                item.GeneralFeedback?.SourceMaterials);

            var metadata = new Dictionary<long, MediaMetadata>();

            foreach (var multimediaResource in media)
            {
                // The same media id can appear in several places, such as the stem and feedback;
                // it is fetched only once.
                if (!metadata.ContainsKey(multimediaResource.Id))
                {
                    // Media with an external id get an empty name and extension without any API
                    // call; only the others are looked up.
                    metadata[multimediaResource.Id] = multimediaResource.ExternalId is null
                        ? await GetMediaMetadataAsync(api, multimediaResource.Id, cancellationToken).ConfigureAwait(false)
                        : new MediaMetadata { FileExtension = string.Empty, Name = string.Empty };
                }
            }

            return metadata;
        }

        private static async Task<Dictionary<long, MediaMetadata>> GetMediaMetadataAsync(
            SurpassApis api,
            ItemSetOapiResource itemSet,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // A set contributes media only through its source materials and media items.
            var media = ConcatNotNull<MediaOapiResource>(
                itemSet.SourceMaterials,
                itemSet.MediaItems);

            var metadata = new Dictionary<long, MediaMetadata>();

            foreach (var multimediaResource in media)
            {
                if (!metadata.ContainsKey(multimediaResource.Id))
                {
                    metadata[multimediaResource.Id] = multimediaResource.ExternalId is null
                        ? await GetMediaMetadataAsync(api, multimediaResource.Id, cancellationToken).ConfigureAwait(false)
                        : new MediaMetadata { FileExtension = string.Empty, Name = string.Empty };
                }
            }

            return metadata;
        }

        private static async Task<MediaMetadata> GetMediaMetadataAsync(
            SurpassApis api,
            long mediaId,
            CancellationToken cancellationToken)
        {
            // One API call per media id; callers avoid repeats through their dictionaries.
            var mediaResource = await api.Media.GetMediaAsync(mediaId, cancellationToken).ConfigureAwait(false);

            return MapMediaMetadata.FromResource(mediaResource);
        }

        /// <summary>
        /// Lazy: nothing is enumerated until the caller's foreach, and nulls are filtered both for
        /// whole collections and for their elements.
        /// </summary>
        private static IEnumerable<T> ConcatNotNull<T>(params IEnumerable<T>[] values)
        {
            return values
                .Where(x => x != null)
                .SelectMany(x => x)
                .Where(x => x != null);
        }
    }
}
