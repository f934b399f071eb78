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
            // A standalone item has no set, so its ItemSetId comes out null.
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
            // One API client is created here and shared by every request for the set and its
            // items.
            var api = _apisFactory.Create();

            var (apiItemSet, itemSet) = await GetItemSetAsync(api, itemId, cancellationToken).ConfigureAwait(false);

            // Item IDs come from the set loaded with its Items included, and they are fetched in
            // that order, so Items keeps the set's own ordering.
            var ids = apiItemSet.Items.Select(x => x.Id).ToArray();

            // Items are loaded only after the set object exists because each one copies itemSet.Id
            // into its ItemSetId.
            var items = await GetItemsAsync(api, ids, itemSet, cancellationToken).ConfigureAwait(false);

            itemSet.Items.AddRange(items);

            return itemSet;
        }

        private static async Task<(ItemSetOapiResource ApiItemSet, ItemSet ItemSet)> GetItemSetAsync(
            SurpassApis api,
            long itemSetId,
            CancellationToken cancellationToken)
        {
            // Items and SourceMaterials must be included: the caller reads Items for the item IDs,
            // and the media metadata reads SourceMaterials.
            var apiItemSet = await api.Oapi.ItemSets
                .GetAsync(
                    itemSetId,
                    opt => opt.Include("Items", "SourceMaterials"),
                    cancellationToken)
                .ConfigureAwait(false);

            var apiItemSetResource = await api.Sapi.Items
                .GetResourceAsync(itemSetId, cancellationToken)
                .ConfigureAwait(false);

            var itemSetHtml = await api.Sapi.XpandIt.GetItemBreakDownAsync(itemSetId, cancellationToken).ConfigureAwait(false);

            // Id, Title and Type come from the resource call, the HTML forms come from the
            // breakdown, and the media come from the set loaded above.
            var itemSet = new ItemSet()
            {
                Id = apiItemSetResource.Id,
                MediaMetadata = await GetMediaMetadataAsync(api, apiItemSet, cancellationToken).ConfigureAwait(false),
                Title = apiItemSetResource.Title,
                TitleHtml = itemSetHtml.Title,
                Type = apiItemSetResource.Type,
                TypeHtml = itemSetHtml.Type,
            };

            return (apiItemSet, itemSet);
        }

        private static async Task<IEnumerable<Item>> GetItemsAsync(
            SurpassApis api,
            IEnumerable<long> itemIds,
            ItemSet itemSet,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Count enumerates itemIds a second time; the caller passes an array, so this is
            // cheap.
            var items = new List<Item>(itemIds.Count());

            // Items are loaded one at a time, so a failure or cancellation on any item stops the
            // whole set with no partial result.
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
            var item = await api.Sapi.XpandIt.GetItemAsync(id, cancellationToken).ConfigureAwait(false);

            var itemHtml = await api.Sapi.XpandIt.GetItemBreakDownAsync(id, cancellationToken).ConfigureAwait(false);

            // The page number comes from the first entry flagged IsFirst; First throws
            // InvalidOperationException when no entry is flagged, which fails the whole item.
            var page = await api.Sapi.Items.PutBasicPageAsync(
                    item.Items.First(x => x.IsFirst == true).PageOrSectionNum,
                    1,
                    id,
                    cancellationToken)
                .ConfigureAwait(false);

            // Optional references such as skill, area, content type, creator, feedback area and
            // reading effort become null when the source value is missing. Component sizes fall
            // back to the medium's standard length and width when no explicit height or width is
            // set.
            return new Item()
            {
                #region Basic

                ItemSetId = itemSet?.Id,
                Id = item.Id,
                MediaMetadata = await GetMediaMetadataAsync(api, item, cancellationToken).ConfigureAwait(false),
                PageHtml = new HtmlString(page.HtmlContent),
                Position = item.Position.PositionNum,
                Title = item.Title,
                TitleHtml = itemHtml.Title,
                Type = item.Type,
                TypeHtml = itemHtml.Type,

                #endregion

                #region Common metrics

                AudienceMeasureCodes = item.AudienceMeasureCodes.ToArray(),
                AudiencePersonalDescription = item.AudiencePersonalDescription,
                AverageDifficulty = item.AverageDifficulty,
                Cohorts = item.Cohorts.ToArray(),
                CreationDate = item.CreationDate,
                SkillId = (item.Skill == null) ? null : new IdReference
                {
                    Id = item.Skill.Id,
                    Reference = item.Skill.InternalReference,
                },
                SkillName = item.Skill?.Name,
                StemComponents = item.StemComponents.Select(x => new MultimediaComponent
                {
                    Id = x.Media.Id,
                    ItemEntityId = x.MediaItemEntityId,
                    Position = x.Position,
                    Length = x.Height ?? x.Media.StandardLength,
                    Width = x.Width ?? x.Media.StandardWidth,
                    Type = x.MediaType,
                })
                .ToArray(),
                SubAreaId = (item.Level1Area == null) ? null : new IdNameReference
                {
                    Id = item.Level1Area.Id,
                    Name = item.Level1Area.Name,
                    Reference = item.Level1Area.InternalReference,
                },
                UseDate = item.UseDate,

                #endregion

                #region Enhancement

                ContentTypeId = (item.ContentType == null) ? null : new IdReference
                {
                    Id = item.ContentType.Id,
                    Reference = item.ContentType.InternalReference,
                },
                CreatorId = (item.ItemAuthors.FirstOrDefault()?.Author is not AuthorResource author ) ? null : new IdReference
                {
                    Id = author.Id,
                    Reference = author.InternalReference,
                },
                ExternalEntityIds = item.EntityMaps
                    .Where(x => (x.Entity != null))
                    .Select(x => x.Entity!.ExternalEntityId)
                    .ToArray(),
                FeedbackAreaId = (item.FeedbackArea == null) ? null : new IdNameReference
                {
                    Id = item.FeedbackArea.Id,
                    Name = item.FeedbackArea.Name,
                    Reference = item.FeedbackArea.InternalReference,
                },
                ImportantTopicsAdditonalEducationalNotes = item.ImportantTopicsAdditonalEducationalNotes,
                LessonNote = item.LessonNote,
                NeedForPrecisionScore = item.NeedForPrecisionScore,
                PrimaryReferenceSources = item.PrimaryReferenceSources.Select(x => x.Name).ToArray(),
                QuestionRequest = item.QuestionRequest,
                ReadingEffortIndicatorId = (item.ReadingEffortIndicator == null) ? null : new IdNameReference
                {
                    Id = item.ReadingEffortIndicator.Id,
                    Name = item.ReadingEffortIndicator.Name,
                    Reference = item.ReadingEffortIndicator.InternalReference,
                },
                SecondaryReferenceSources = item.SecondaryReferenceSources.Select(x => x.Name).ToArray(),
                SupportingContentComponents = item.SupportingContentComponents.Select(x => new MultimediaComponent
                {
                    Id = x.Media.Id,
                    ItemEntityId = x.MediaItemEntityId,
                    Position = x.Position,
                    Length = x.Height ?? x.Media.StandardLength,
                    Width = x.Width ?? x.Media.StandardWidth,
                    Type = x.MediaType,
                })
                .ToArray(),
                UseDateComment = item.UseDateComment,
                UseDateNote = item.UseDateNote,

                #endregion
            };
        }

        private static async Task<Dictionary<long, MediaMetadata>> GetMediaMetadataAsync(SurpassApis api, ItemResource item, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Each entry is one source of media on the item; lists that are absent stay null and
            // ConcatNotNull skips them.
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

            foreach (var medium in media)
            {
                // A medium referenced from several places is looked up once, and its first
                // occurrence decides the entry.
                if (metadata.ContainsKey(medium.Id) is false)
                {
                    // Only media without an ExternalId have their properties fetched; media with
                    // an ExternalId get empty metadata and cost no request.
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

            // The same rules as for items apply here: de-duplication by media ID, and no request
            // for media that have an ExternalId.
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
        /// Costs one request per medium, and only the alt text is kept.
        /// </summary>
        private static async Task<MediaMetadata> GetMediaMetadataAsync(
            SurpassApis api,
            long mediaId,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var medium = await api.Sapi.Media.GetPropertiesAsync(mediaId, cancellationToken).ConfigureAwait(false);

            return new()
            {
                AltText = medium.AltText,
            };
        }

        /// <summary>
        /// Drops null sequences and null elements alike; evaluation is deferred until the caller
        /// iterates.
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
