/*
 * Loads an item from the Surpass API and assembles the model that the mappers build, recursing
 * when the item is an item set. The public GetItemAsync creates one API client and passes it to
 * every static helper. An item set is loaded with its enemies, and then each item it describes is
 * loaded in order. A single item is loaded with its media metadata, enemy items, tag groups and
 * subject. The mappers then turn those resources into Item, ItemSet and EnemyItem objects.
 */
using Surpass.ItemPorting.SurpassApi;
using Surpass.ItemPorting.Utilities;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.Media;
using System.Xml.Serialization;

namespace Surpass.ItemPorting
{
    public class SurpassApiItemProvider : ISurpassApiItemProvider
    {
        /// <summary>
        /// The factory is asked for a new API client once per public call, and that client is
        /// reused for every request the call makes.
        /// </summary>
        private readonly ISurpassApisFactory _apisFactory;

        public SurpassApiItemProvider(ISurpassApisFactory apisFactory)
            => _apisFactory = apisFactory;

        public async Task<Item> GetItemAsync(long itemId, CancellationToken cancellationToken = default)
        {
            var api = _apisFactory.Create();

            // The OAPI resource is fetched first only to find out whether the id is an item set or
            // a single item.
            var itemResource = await api.Item.GetOapiAsync(itemId, cancellationToken).ConfigureAwait(false);

            if (itemResource.Type == ItemTypeKey.OApiItemSet)
            {
                // Passing true loads the set's enemy items too. The returned resource is kept
                // because the list of member item ids comes from its Descriptions.
                var (itemSetResource, itemSet) = await GetItemSetAsync(api, itemResource.Id, true, cancellationToken).ConfigureAwait(false);
                var descriptions = itemSetResource.Descriptions.Select(x => x.Id);
                // Each member item gets the set's subject and the set itself, so no basic page
                // lookup is made, and set-level tags can mark a member as PACSIM.
                itemSet.Items = await GetItemsAsync(api, descriptions, itemSet, cancellationToken).ConfigureAwait(false);

                return itemSet;
            }
            else
            {
                // With a null subject and set, the subject is taken from the item's basic page,
                // and only the item's own tags are checked.
                return await GetItemAsync(api, itemResource.Id, null, null, cancellationToken).ConfigureAwait(false);
            }
        }

        private static async Task<IEnumerable<Item>> GetItemsAsync(SurpassApis api, IEnumerable<long> itemIds, ItemSet itemSet, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Count() enumerates the ids once just to size the list. The loop below enumerates
            // them again.
            var items = new List<Item>(itemIds.Count());

            // Items are fetched one at a time, so the result keeps the order of the description
            // ids.
            foreach (var id in itemIds)
            {
                Item item = await GetItemAsync(api, id, itemSet.Subject, itemSet, cancellationToken).ConfigureAwait(false);
                items.Add(item);
            }

            return items;
        }

        private static async Task<Item> GetItemAsync(SurpassApis api, long id, Subject subject, ItemSet itemSet, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var item = await api.Item.GetAsync(new(id), cancellationToken: cancellationToken).ConfigureAwait(false);
            var metadata = await GetMediaMetadataAsync(api, item, cancellationToken).ConfigureAwait(false);
            var enemyItems = await GetEnemyItemsAsync(api, item, cancellationToken).ConfigureAwait(false);

            var tagsResources = await GetTagGroupsAsync(api, item, cancellationToken).ConfigureAwait(false);

            // The item is PACSIM if its own tags or the set's tags contain a "pacsim" value.
            var isPacsim = GetIsPacsimItem(tagsResources, itemSet);
            // Passing false means only tag values not flagged as item-set tags count toward
            // keeping font styles.
            var keepFontStyles = GetKeepFontStylesFlag(tagsResources, false);
            // A subject passed in from an item set takes priority, and the basic page is fetched
            // only when none was given.
            if (subject == null)
            {
                var basicPage = await api.BasicPage.GetAsync(new(item.BasicPageId), cancellationToken).ConfigureAwait(false);
                subject = basicPage.Subject;
            }

            return MapItem.FromResource(item, metadata, tagsResources, subject, isPacsim, keepFontStyles, enemyItems, itemSet);
        }

        private static async Task<(ItemSetOapiResource, ItemSet)> GetItemSetAsync(SurpassApis api, long itemSetId, bool withEnemies, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // The cast assumes the id is an item set. Any other OAPI resource type throws
            // InvalidCastException.
            ItemSetOapiResource itemSetResource = (ItemSetOapiResource)await api.Item.GetOapiAsync(itemSetId, cancellationToken).ConfigureAwait(false);
            var itemContentXml = await api.Item.GetSetContentAsync(new(itemSetResource.Id, withEnemies), cancellationToken).ConfigureAwait(false);
            Dictionary<long, MediaMetadata> metadata = await GetMediaMetadataAsync(api, itemSetResource, cancellationToken).ConfigureAwait(false);
            // Sets loaded as enemies of another item pass false here, which stops the recursion at
            // one level of enemy lookups.
            var enemyItems = withEnemies
                ? await GetEnemyItemsAsync(api, itemSetResource, cancellationToken).ConfigureAwait(false)
                : Enumerable.Empty<EnemyItem>();
            var itemSet = MapItemSet.FromResources(itemSetResource, metadata, itemContentXml, enemyItems);

            return (itemSetResource, itemSet);
        }

        /// <summary>
        /// Fetches the item's OAPI form, which carries the enemy list, and hands it to the overload
        /// below.
        /// </summary>
        private static async Task<IEnumerable<EnemyItem>> GetEnemyItemsAsync(SurpassApis api, ItemResource item, CancellationToken cancellationToken)
            => await GetEnemyItemsAsync(api, await api.Item.GetOapiAsync(item.Id, cancellationToken).ConfigureAwait(false), cancellationToken).ConfigureAwait(false);

        private static async Task<IEnumerable<EnemyItem>> GetEnemyItemsAsync(SurpassApis api, ItemOapiResource item, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var enemyItems = new List<EnemyItem>();

            // Only enemy entries whose Child is null are kept.
            var parentless = item.EnemyItems.Where(x => x.Child == null);

            foreach (var enemyItemResource in parentless)
            {
                cancellationToken.ThrowIfCancellationRequested();

                // An enemy that is an item set is mapped together with its loaded set resource,
                // and the result is cast back to EnemyItem.
                if (enemyItemResource.Item.Type == ItemTypeKey.OApiItemSet)
                {
                    var (itemSetResource, _) = await GetItemSetAsync(api, enemyItemResource.Item.Id, false, cancellationToken).ConfigureAwait(false);

                    enemyItems.Add((EnemyItem)MapEnemyItem.FromResource(enemyItemResource, itemSetResource));
                }
                else
                {
                    enemyItems.Add(MapEnemyItem.FromResource(enemyItemResource));
                }
            }

            return enemyItems;
        }

        private static async Task<IEnumerable<TagGroupOapiResource>> GetTagGroupsAsync(SurpassApis api, ItemResource item, CancellationToken cancellationToken)
        {
            // The tag groups come from the OAPI form of the item, which is fetched again here.
            var itemOapi = await api.Item.GetOapiAsync(item.Id, cancellationToken).ConfigureAwait(false);
            return itemOapi.TagGroups;
        }

        private static bool GetIsPacsimItem(IEnumerable<TagGroupOapiResource> tags, ItemSet itemSet)
        {
            // The comparison ignores case through ToLower, so "PacSim" and "PACSIM" both match.
            var pacsimTagOapi = tags.SelectMany(x => x.TagValues).Any(x => x.Value.ToLower() == "pacsim");

            if (!pacsimTagOapi)
            {
                if (itemSet == null)
                {
                    return false;
                }

                // With no matching item tag, the set's tags decide. Outside a set, the answer is
                // false.
                return itemSet.TagGroups.SelectMany(x => x.TagValues).Any(x => x.Value.ToLower() == "pacsim");
            }

            return true;
        }

        /// <summary>
        /// True only when a group named "protectedfontstyles" (any case) holds the value "all" and
        /// that value's IsItemSetTag equals isItemSet.
        /// </summary>
        private static bool GetKeepFontStylesFlag(IEnumerable<TagGroupOapiResource> tags, bool isItemSet)
            => tags.Where(tagGroup => tagGroup.Name.ToLower() == "protectedfontstyles")
                   .SelectMany(tagGroup => tagGroup.TagValues)
                   .Any(tagValue => tagValue.Value.ToLower() == "all"
                                    && tagValue.IsItemSetTag == isItemSet);

        private static async Task<Dictionary<long, MediaMetadata>> GetMediaMetadataAsync(SurpassApis api, ItemResource item, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Question-type and feedback collections use null-conditional access, so a missing
            // question type gives a null entry, and ConcatNotNull skips it.
            IEnumerable<MediaItemDetailResource>?[] mediaCollecitons =
            [
                item.SourceMaterials,
                item.MediaItems,
                item.StemComponents.Select(x => x.Media),

                //MultipleChoice
                item.MultipleChoiceQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),

                //MultipleResponse
                item.MultipleResponseQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),

                //EitherOr
                item.EitherOrQuestions?.SelectMany(x => x.OptionList.Options.SelectMany(y => y.AnswerColumns.Select(z => z.Media))),

                //HotSpot
                item.HotSpotQuestions?.Select(x => x.BackgroundImage?.MediaItem),

                //Feedbacks
                item.CorrectFeedback?.MediaItems,
                item.CorrectFeedback?.SourceMaterials,
                item.IncorrectFeedback?.MediaItems,
                item.IncorrectFeedback?.SourceMaterials,
                item.GeneralFeedback?.MediaItems,
                item.GeneralFeedback?.SourceMaterials,
            ];

            var mediaItems = ConcatNotNull(mediaCollecitons);
            var metadata = new Dictionary<long, MediaMetadata>();
            foreach (var media in mediaItems)
            {
                // Metadata is keyed by media id, so a repeated id is resolved only once. For
                // example, an image with id 5 used in both the stem and the feedback costs one
                // request.
                if (!metadata.ContainsKey(media.Id))
                {
                    // Media that has an ExternalId gets an empty MediaMetadata without any API
                    // call. Only other media is looked up.
                    metadata[media.Id] = media.ExternalId == null ? await GetMediaMetadataAsync(api, media.Id, cancellationToken).ConfigureAwait(false) : new();
                }
            }

            return metadata;
        }

        private static async Task<Dictionary<long, MediaMetadata>> GetMediaMetadataAsync(SurpassApis api, ItemSetOapiResource itemSet, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // An item set only carries its own source materials and media items, so those are the
            // only collections searched.
            var mediaItems = ConcatNotNull(itemSet.SourceMaterials, itemSet.MediaItems);
            var metadata = new Dictionary<long, MediaMetadata>();
            foreach (var media in mediaItems)
            {
                if (!metadata.ContainsKey(media.Id))
                {
                    metadata[media.Id] = media.ExternalId == null ? await GetMediaMetadataAsync(api, media.Id, cancellationToken).ConfigureAwait(false) : new();
                }
            }

            return metadata;
        }

        private static async Task<MediaMetadata> GetMediaMetadataAsync(SurpassApis api, long mediaId, CancellationToken cancellationToken)
        {
            var metadata = new MediaMetadata();
            var mediaResource = await api.Media.GetAsync(new(mediaId), cancellationToken).ConfigureAwait(false);
            // Internal media reports its MediaType. Media with an external id uses
            // ExternalExtension, falling back to Extension when that is null.
            metadata.MediaType = mediaResource.ExternalId is null ? mediaResource.MediaType : mediaResource.ExternalExtension ?? mediaResource.Extension;

            return metadata;
        }

        /// <summary>
        /// Null collections and null elements are both dropped, so callers can pass optional
        /// collections directly.
        /// </summary>
        private static IEnumerable<T> ConcatNotNull<T>(params IEnumerable<T>[] values)
            => values.Where(x => x != null).SelectMany(x => x).Where(x => x != null);
    }
}
