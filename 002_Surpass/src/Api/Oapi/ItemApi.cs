/*
 * Reads items from the Surpass Items API in three ways: one item by ID, a batch of up to 50 items
 * by ID, or a sorted page of the items in an item list. Each method builds a relative URL and
 * sends it through the inherited RequestAsync, which gets a client from the factory and applies
 * the rate limiter. The JSON body is then deserialized into the response records. The private
 * helpers turn IDs into a filter and turn sort options into OrderBy field expressions.
 */
using Surpass.Api.Oapi.Items;
using System.Collections.Specialized;
using System.Net.Http.Json;
using System.Text.Json;
using System.Web;

namespace Surpass.Api.Oapi;

/// <summary>
/// Implementation of the service that encapsulates access to the Items API from Surpass.
/// </summary>
/// <param name="clientFactory">To get the underlying <see cref="HttpClient" />.</param>
/// <param name="rateLimiter">To ensure rate limit adherence.</param>
internal class ItemApi(
    ISurpassHttpClientFactory clientFactory,
    ISurpassApiRateLimiter rateLimiter)
    : ApiBase(clientFactory, rateLimiter), IItemApi
{
    /// <inheritdoc />
    public async Task<OapiResponse<Item>> GetAsync(long id, CancellationToken cancellationToken)
    {
        using var response = await RequestAsync(
                x => x.GetAsync($"Item/{id}", cancellationToken),
                cancellationToken)
            .ConfigureAwait(false);

        // The body is read into a string once because it may have to be deserialized twice.
        var jsonString = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        // Web defaults match camelCase JSON names to these properties without regard to case.
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);

        var item = JsonSerializer.Deserialize<OapiResponse<Item>>(jsonString, options)
            ?? throw new InvalidOperationException("Invalid Item response.");

        // When the item is an item set, the same JSON is read again as ItemSet so that the set's
        // own fields are kept, and that object replaces Response in a copy of the wrapper.
        if (item.Response?.Type == nameof(ItemSet))
        {
            var itemSet = JsonSerializer.Deserialize<OapiResponse<ItemSet>>(jsonString, options)
                ?? throw new InvalidOperationException("Invalid ItemSet response.");

            return item with { Response = itemSet.Response };
        }

        return item;
    }

    /// <inheritdoc />
    public async Task<OapiResultsResponse<Item>> GetAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        // Count() enumerates the sequence here and again when the query is built, so a lazy
        // sequence runs more than once. Take is set to the number of IDs so that every match comes
        // back in one page.
        if (itemIds.Count() > 50)
        {
            throw new InvalidOperationException("The request cannot process more than 50 items - the query string is too long.");
        }

        (string key, string value)[] query =
        {
            ("FieldsNames", $"{nameof(Item.Reference).ToLower()}"),
            ("FieldsNames", "tagGroups"),
            ("Filter", GetItemsFilter(itemIds)),
            ("Take", $"{itemIds.Count()}"),
        };

        using var response = await RequestAsync(
                x => x.GetAsync($"Item?{query.ToQueryString()}", cancellationToken),
                cancellationToken)
            .ConfigureAwait(false);

        return await response.Content
            .ReadFromJsonAsync<OapiResultsResponse<Item>>(cancellationToken)
            .ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<OapiResultsResponse<Item>> GetAsync(
        int itemListId,
        int take,
        int skip,
        (ItemSorting Order, bool Ascending)[] sorting,
        CancellationToken cancellationToken)
    {
        // An empty parse gives a collection whose ToString URL-encodes the values, so the filter
        // and OrderBy text are escaped safely.
        NameValueCollection query = HttpUtility.ParseQueryString(string.Empty);

        query["FieldsNames"] = nameof(Item.Reference).ToLower();
        query["Filter"] = $"ItemListItems.Any(x => x.ItemListId == {itemListId}) && IsDeleted = false";
        query["Take"] = $"{take}";
        query["Skip"] = $"{skip}";

        foreach (var (order, ascending) in sorting)
        {
            foreach (var by in GetOrderByExpressions(order))
            {
                // Add keeps repeated OrderBy keys. The "&" and "=" inside each value are encoded,
                // so each sort stays one parameter. SurpassId adds two keys, ProjectId and then
                // Id.
                query.Add("OrderBy", $"FieldName={by}&Ascending={ascending}");
            }
        }

        using var response = await RequestAsync(
                x => x.GetAsync($"Item?{query}", cancellationToken),
                cancellationToken)
            .ConfigureAwait(false);

        return await response.Content
            .ReadFromJsonAsync<OapiResultsResponse<Item>>(cancellationToken)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// For IDs 5 and 7 this gives
    /// "(VersionOriginalId=5||VersionOriginalId=7)&amp;&amp;IsDeleted=false".
    /// </summary>
    private static string GetItemsFilter(IEnumerable<long> ids)
    {
        var filters = ids.Select(id => $"VersionOriginalId={id}");

        // An empty ID list gives "()&&IsDeleted=false".
        return $"({string.Join("||", filters)})&&IsDeleted=false";
    }

    /// <summary>
    /// Sort options without a special case fall back to the enum member's name as the field.
    /// </summary>
    private static string[] GetOrderByExpressions(ItemSorting property)
        => property switch
        {
            ItemSorting.SurpassId => [$"({nameof(Item.Subject)}.ProjectId)", nameof(Item.Id)],
            ItemSorting.SubjectName => [$"({nameof(Item.Subject)}.Title)"],
            ItemSorting.Type => [GetOrderByTypeExpression()],
            _ => [$"{property}"],
        };

    /// <summary>
    /// Builds a nested conditional that ranks item types by name instead of by number. Each type
    /// gets a rank from 1 up in alphabetical order, and any other value gets 12. For example,
    /// members A=5 and B=2 give "(Type.Equals(5)?1:" and "(Type.Equals(2)?2:" on separate lines,
    /// then "12))".
    /// </summary>
    private static string GetOrderByTypeExpression()
    {
        var newOrder = 1;
        var orders = Enum.GetValues<Domain.ItemType>()
            .OrderBy(x => $"{x}")
            .Select(x => (id: (int)x, order: newOrder++))
            .ToArray();

        var sorted = orders.Select(x => $"({nameof(Item.Type)}.Equals({x.id})?{x.order}:");
        // One closing parenthesis is added for each opening conditional.
        var closing = "".PadRight(orders.Length, ')');

        return string.Join(Environment.NewLine, sorted) + "12" + closing;
    }
}
