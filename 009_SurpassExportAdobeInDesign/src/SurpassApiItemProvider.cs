/*
 * Loads standalone items and item sets from the Surpass APIs and maps them into the export's Item
 * and ItemSet models. Each public call creates one SurpassApis instance and passes it to every
 * request made for that call. A set is fetched through the operations API along with its version
 * and media metadata, and then each of its items is fetched one at a time through the primary API.
 * Every item also collects metadata for each distinct medium it references, and a basic page makes
 * one extra request for its page resource. Items keep a reference back to their set, so the set is
 * mapped before any of its items.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.Media;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Export.AdobeInDesign
{
    /// <summary>
    /// The <see cref="ISurpassApiItemProvider"/> implementation using Surpass APIs.
    /// </summary>
    public class SurpassApiItemProvider : ISurpassApiItemProvider
    {
        /// <summary>
        /// This factory is the only state shared between calls, because each public method creates
        /// its own API instance from it.
        /// </summary>
        private readonly ISurpassApisFactory _apisFactory;

        public SurpassApiItemProvider(ISurpassApisFactory apisFactory)
        {
            _apisFactory = apisFactory;
        }

        /// <summary>
        /// Gets the item as an asynchronous operation.
        /// </summary>
        /// <param name="itemId">The item ID.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The item as an asynchronous operation.</returns>
        public async Task<Item> GetItemAsync(long itemId, CancellationToken cancellationToken = default)
        {
            // A standalone item has no set, so its ItemSet comes out null.
            return await GetItemAsync(
                _apisFactory.Create(),
                itemId,
                itemSet: null,
                cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the item set as an asynchronous operation.
        /// </summary>
        /// <param name="itemId">The item set ID.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The item set as an asynchronous operation.</returns>
        public async Task<ItemSet> GetItemSetAsync(long itemId, CancellationToken cancellationToken = default)
        {
            var api = _apisFactory.Create();

            var (apiItemSet, itemSet) = await GetItemSetAsync(api, itemId, cancellationToken).ConfigureAwait(false);

            // The ID order in the set resource decides the order of itemSet.Items, because the
            // items are loaded one after another in this order.
            var ids = apiItemSet.Items.Select(x => x.Id).ToArray();

            // Items are loaded only after the set object exists because each one refers to itemSet
            // as its ItemSet.
            var items = await GetItemsAsync(api, ids, itemSet, cancellationToken).ConfigureAwait(false);

            // Items are appended only after all of them have loaded, so if any request throws, no
            // set is returned.
            itemSet.Items.AddRange(items);

            return itemSet;
        }

        private static async Task<(ItemSetOapiResource ApiItemSet, ItemSet ItemSet)> GetItemSetAsync(
            SurpassApis api,
            long itemSetId,
            CancellationToken cancellationToken)
        {
            // The operations API sends the set with its items, media and stem; the version comes
            // from its own request.
            var apiItemSet = (ItemSetOapiResource)await api.Oapi
                .GetItemAsync(itemSetId, cancellationToken)
                .ConfigureAwait(false);

            var version = await api.Oapi.GetItemVersionAsync(itemSetId, cancellationToken).ConfigureAwait(false);

            var mediaMetadata = await GetMediaMetadataAsync(api, apiItemSet, cancellationToken).ConfigureAwait(false);

            var itemSet = MapItemSet.FromResource(apiItemSet, version!, mediaMetadata);

            return (apiItemSet, itemSet);
        }

        private static async Task<IEnumerable<Item>> GetItemsAsync(
            SurpassApis api,
            IEnumerable<long> itemIds,
            ItemSet itemSet,
            CancellationToken cancellationToken)
        {
            // Cancellation is checked once here, and each item's own requests then take the same
            // token.
            cancellationToken.ThrowIfCancellationRequested();

            var items = new List<Item>(itemIds.Count());

            // Items are awaited in sequence rather than in parallel, so requests go out one at a
            // time and the list keeps the order of the IDs.
            foreach (var id in itemIds)
            {
                var item = await GetItemAsync(api, id, itemSet, cancellationToken).ConfigureAwait(false);
                items.Add(item);
            }

            return items;
        }

        private static async Task<Item> GetItemAsync(
            SurpassApis api,
            long id,
            ItemSet? itemSet,
            CancellationToken cancellationToken)
        {
            var item = await api.Primary.GetItemAsync(id, cancellationToken).ConfigureAwait(false);

            // Media metadata is gathered before the page type is known, so basic pages and
            // questions both get it.
            var mediaMetadata = await GetMediaMetadataAsync(api, item, cancellationToken).ConfigureAwait(false);

            // A basic page carries no question; its page type and additional text come from the
            // basic page resource.
            if (BasicPageChecker.IsBasicPage(item))
            {
                var page = await api.Primary.GetBasicPageAsync(id, cancellationToken).ConfigureAwait(false);

                return MapBasicPage.FromResource(item, page, mediaMetadata, itemSet);
            }

            // Every item that is not a basic page is mapped as a question, and its itemSet is null
            // when the item is loaded on its own.
            return MapQuestion.FromResource(item, mediaMetadata, itemSet);
        }

        private static async Task<Dictionary<long, MediaMetadata>> GetMediaMetadataAsync(SurpassApis api, ItemResource item, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Each entry gathers the media from one part of the item: source materials, media
            // items, stem and supporting content components, and the answer columns of multiple
            // choice, multiple response and either/or options. An entry is null when that part is
            // absent, and ConcatNotNull drops such entries along with null media.
            IEnumerable<MediaItemDetailResource>?[] mediaPerPageItem =
            [
                item.SourceMaterials,
                item.MediaItems,
                item.StemComponents.Select(x => x.Media),
                item.SupportingContentComponents?.Select(x => x.Media),

                item.MultipleChoiceQuestions?.SelectMany(
                        x => x.OptionList.Options.SelectMany(
                            y => y.AnswerColumns.Select(
                                z => z.Media)))
                ?? null,

                item.MultipleResponseQuestions?.SelectMany(
                        x => x.OptionList.Options.SelectMany(
                            y => y.AnswerColumns.Select(
                                z => z.Media)))
                ?? null,

                item.EitherOrQuestions?.SelectMany(
                        x => x.OptionList.Options.SelectMany(
                            y => y.AnswerColumns.Select(
                                z => z.Media)))
                ?? null,
            ];

            var media = ConcatNotNull(mediaPerPageItem);

            var metadata = new Dictionary<long, MediaMetadata>();

            // Media are deduplicated by Id, so the first occurrence wins. For example, an image
            // used in both the stem and one option causes a single request. A medium with an
            // ExternalId gets empty metadata and causes no request at all.
            foreach (var medium in media)
            {
                if (metadata.ContainsKey(medium.Id) is false)
                {
                    metadata[medium.Id] = medium.ExternalId is null
                        ? await GetMediaMetadataAsync(api, medium.Id, cancellationToken).ConfigureAwait(false)
                        : new();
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

            // Only the set's own source materials and media items are covered here, because each
            // item collects its own media when it is loaded.
            IEnumerable<MediaOapiResource> media = ConcatNotNull(itemSet.SourceMaterials, itemSet.MediaItems);

            var metadata = new Dictionary<long, MediaMetadata>();

            foreach (var medium in media)
            {
                if (metadata.ContainsKey(medium.Id) is false)
                {
                    metadata[medium.Id] = medium.ExternalId is null
                        ? await GetMediaMetadataAsync(api, medium.Id, cancellationToken).ConfigureAwait(false)
                        : new();
                }
            }

            return metadata;
        }

        /// <summary>
        /// Costs one request per medium, and only the name and file extension are kept.
        /// </summary>
        private static async Task<MediaMetadata> GetMediaMetadataAsync(
            SurpassApis api,
            long mediaId,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // The primary API's media resource is the source; MapMediaMetadata turns it into the
            // value stored under its Id.
            var medium = await api.Primary.GetMediaAsync(mediaId, cancellationToken).ConfigureAwait(false);

            return MapMediaMetadata.FromResource(medium);
        }

        /// <summary>
        /// Null sequences are skipped first, then null elements inside the remaining ones. For
        /// example, ([a, null], null, [b]) yields a, b. The result is lazy, so it is evaluated when
        /// the caller's foreach runs.
        /// </summary>
        private static IEnumerable<T> ConcatNotNull<T>(params IEnumerable<T>?[] values)
        {
            return values
                .Where(x => x is not null)
                .SelectMany(x => x!)
                .Where(x => x is not null);
        }
    }
}
