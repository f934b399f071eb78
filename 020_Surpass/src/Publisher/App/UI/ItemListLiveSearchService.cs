/*
 * Serves the item-list search UI. One method pages through reference suggestions for a typed
 * substring, and the other loads a whole item list by its reference. Both delegate to the data
 * provider, log counts and return the provider's results unchanged. Because of the ViewService
 * attribute, calls go through ViewServiceInterceptor, which uses each Description text as the
 * operation name in error messages.
 */
using Surpass.ItemPorting;

using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Surpass.Publisher.App.UI
{
    [ViewService]
    public class ItemListLiveSearchService : IItemListLiveSearchService
    {
        private readonly IItemListLiveSearchDataProvider _data;
        private readonly ILogger<ItemListLiveSearchService> _logger;

        public ItemListLiveSearchService(IItemListLiveSearchDataProvider data, ILogger<ItemListLiveSearchService> logger)
        {
            _data = data;
            _logger = logger;
        }


        /// <summary>
        /// The substring and skip values are passed straight to the provider without validation
        /// here, so paging rules are the provider's.
        /// </summary>
        [Description("Getting item list search suggestions")]
        public async Task<Batch<string>> GetSearchSuggestionsAsync(string substring, int skip, CancellationToken cancellationToken)
        {
            var result = await _data.GetItemListReferencesAsync(substring, skip, cancellationToken)
                                    .ConfigureAwait(false);

            // Values is enumerated here for the count and again later by whoever consumes the
            // batch.
            _logger.ItemListSuggestionsFound(result.Values.Count(), result.TotalCount);

            return result;
        }

        [Description("Item list search")]
        public async Task<ItemList> SearchAsync(string reference, CancellationToken cancellationToken)
        {
            // A null, empty or whitespace reference throws a ValidationFailure AppException before
            // any data call is made.
            Validate.NotEmptyOrWhiteSpace(reference);

            ItemList searchResult;
            try
            {
                searchResult = await _data.GetItemListAsync(reference, cancellationToken)
                                          .ConfigureAwait(false);
            }
            catch (NotFoundException)
            {
                throw new AppException(AppErrorCode.NotFound, "Item list not found");
            }

            _logger.ItemListFound(searchResult.Id, searchResult.Items.Count());

            return searchResult;
        }
    }
}
