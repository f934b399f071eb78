/*
 * Fetches a test result by keycode, then fetches one OAPI definition per item and hands both to
 * MapTestResult. When computer-marked items are skipped, their definitions are never fetched, so
 * the section mapping later drops them. Fetches run one after another and the list keeps item
 * order.
 */
using SurpassApiSdk;
using SurpassApiSdk.DataContracts.Candidate;
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.ExamsHtml;

public class SurpassApiTestResultProvider : ISurpassApiTestResultProvider
{
    private readonly SurpassApis _api;

    public SurpassApiTestResultProvider(ISurpassApisFactory apisFactory)
    {
        // One API client is created per provider and reused for every call.
        _api = apisFactory.Create();
    }

    public async Task<TestResult> GetTestResultAsync(string keycode, SurpassApiTestResultFilter? filter, CancellationToken ct)
    {
        // The result comes with its sections, test, test form and candidate.
        var response = await _api.Result.GetResultByKeycodeAsync(keycode, true, ct).ConfigureAwait(false);

        // More than one match also throws, from SingleOrDefault.
        var apiV2TestResult = response.Response.SingleOrDefault() ?? throw new Exception($"Test result with keycode \"{keycode}\" was not found");
        
        var apiV2Candidate = apiV2TestResult.Candidate ?? throw new Exception($"Candidate was not included in test result with keycode \"{keycode}\"");

        // Items from all sections are flattened; the query is lazy and only runs when the
        // definitions are fetched.
        var apiV2Items = apiV2TestResult.Sections.SelectMany(x => x.Items);

        // Skipping computer marking items leaves those whose marking type is "0" out of the
        // definition fetch.
        if (filter?.SkipComputerMarkingItems == true)
        {
            apiV2Items = apiV2Items.Where(x => x.MarkingType != "0");
        }

        var oapiItems = await GetOapiItemsAsync(apiV2Items, ct).ConfigureAwait(false);
        
        // The response's time zone id is used to read submitted dates that have no kind.
        var result = MapTestResult.FromResource(apiV2TestResult, apiV2Candidate, oapiItems, response.TimeZone);

        return result;
    }

    private async Task<IEnumerable<ItemOapiResource>> GetOapiItemsAsync(IEnumerable<ItemResource> apiV2Items, CancellationToken ct)
    {
        var oapiResults = new List<ItemOapiResource>();

        foreach (var apiV2Item in apiV2Items)
        {
            var itemId = SurpassId.Parse(apiV2Item.SurpassReference).Id;

            var result = await _api.Oapi.GetItemAsync(itemId, ct).ConfigureAwait(false);
            
            oapiResults.Add(result);
        }

        return oapiResults;
    }
}
