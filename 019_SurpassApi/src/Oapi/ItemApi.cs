/*
 * Reads items from the Oapi Item endpoint in three ways: one item by id, a batch by original
 * version ids, or a sorted page of an item list. Each method builds a path and query, sends it
 * through RequestAsync and deserialises the body. The private helpers turn ids and sort keys into
 * the filter and order expressions.
 */
using System.Net.Http.Json;
using System.Web;

namespace Surpass.Api.Oapi;

internal class ItemApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter) :
    ApiBase(clientFactory, rateLimiter),
    IItemApi
{
    public async Task<OapiResponse<Items.Item>> GetAsync(long id, CancellationToken cancellationToken)
    {
        var response = await RequestAsync(x => x.GetAsync($"Item/{id}", cancellationToken), cancellationToken).ConfigureAwait(false);
        // Buffering lets the body be read twice below when the item turns out to be an item set.
        await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);

        var content = await response.Content.ReadAsAsync<OapiResponse<Items.Item>>(cancellationToken).ConfigureAwait(false);
        // The body is first read as a plain item. If its Type is "ItemSet", the buffered content
        // is rewound and read again as ItemSet, and that result replaces Response.
        if (content.Response.Type == "ItemSet")
        {
            (await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false)).Seek(0, SeekOrigin.Begin);
            var itemContent = (await response.Content.ReadAsAsync<OapiResponse<Items.ItemSet>>(cancellationToken).ConfigureAwait(false)).Response;
            content = content with { Response = itemContent };
        }

        return content;
    }

    public async Task<OapiResultsResponse<Items.Item>> GetAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        // Each id adds one term to the query string, so batches are capped at 50. An empty batch
        // gives Filter "()&&IsDeleted=false" and Take 0.
        if (itemIds.Count() > 50)
            throw new InvalidOperationException("The request cannot process more than 50 items - the query string is too long.");

        (string, string)[] query = [
            ("FieldsNames", "reference"),
            ("FieldsNames", "tagGroups"),
            ("Filter", GetItemsFilter(itemIds)),
            ("Take", $"{itemIds.Count()}")
        ];

        return await (await RequestAsync(
            x => x.GetAsync($"Item?{QueryHelper.ToQueryString(query)}", cancellationToken), cancellationToken)
            .ConfigureAwait(false))
            .Content.ReadFromJsonAsync<OapiResultsResponse<Items.Item>>(cancellationToken)
            .ConfigureAwait(false);
    }

    public async Task<OapiResultsResponse<Items.Item>> GetAsync(
        int itemListId,
        int take,
        int skip,
        (Items.ItemSorting Sorting, bool Order)[] sorting,
        CancellationToken cancellationToken)
    {
        var query = HttpUtility.ParseQueryString(string.Empty);
        query["FieldsNames"] = "reference";
        // Only items in the given list that are not deleted are returned, and Take and Skip page
        // through them.
        query["Filter"] = $"ItemListItems.Any(x => x.ItemListId == {itemListId}) && IsDeleted = false";
        query["Take"] = $"{take}";
        query["Skip"] = $"{skip}";

        foreach (var (by, ascending) in sorting)
        {
            foreach (var p in GetOrderByExpressions(by))
            {
                // A sort key may expand to several fields. Each field is added as a separate
                // OrderBy value, in the order the keys are given.
                query.Add("OrderBy", $"FieldName={p}&Ascending={ascending}");
            }
        }

        return await (await RequestAsync(
            x => x.GetAsync($"Item?{query}", cancellationToken), cancellationToken)
            .ConfigureAwait(false))
            .Content.ReadFromJsonAsync<OapiResultsResponse<Items.Item>>(cancellationToken)
            .ConfigureAwait(false);
    }

    private static string GetItemsFilter(IEnumerable<long> ids)
    {
        var ps = ids.Select(id => $"VersionOriginalId={id}");
        // For ids 3 and 7 this gives "(VersionOriginalId=3||VersionOriginalId=7)&&IsDeleted=false".
        return $"({string.Join("||", ps)})&&IsDeleted=false";
    }

    private static string[] GetOrderByExpressions(Items.ItemSorting property)
        => property switch
        {
            Items.ItemSorting.SurpassId => ["(Subject.ProjectId)", "Id"],
            Items.ItemSorting.SubjectName => ["(Subject.Title)"],
            Items.ItemSorting.Type => [GetOrderByTypeExpression()],
            _ => [$"{property}"],
        };

    /// <summary>
    /// Ranks item types by name, from 1 upward, as nested conditionals, so Type sorts
    /// alphabetically. With types A=5 and B=2 the result is "(Type.Equals(5)?1:" then
    /// "(Type.Equals(2)?2:12))", where 12 is taken when no type matches.
    /// </summary>
    private static string GetOrderByTypeExpression()
    {
        var newOrder = 1;
        var whereClauses = Enum.GetValues<Domain.ItemType>()
            .OrderBy(x => $"{x}")
            .Select(x => ((int)x, newOrder++))
            .ToArray();

        var ps = whereClauses.Select(x => $"(Type.Equals({x.Item1})?{x.Item2}:");

        return string.Join(Environment.NewLine, ps) +
            "12" +
            "".PadRight(whereClauses.Length, ')');
    }
}
