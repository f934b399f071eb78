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
        _api = apisFactory.Create();
    }

    public async Task<TestResult> GetTestResultAsync(string keycode, SurpassApiTestResultFilter? filter, CancellationToken ct)
    {
        // Backslashes are escaped before quotes so the quote escapes are not doubled; this keeps
        // the keycode a single string literal in the filter expression.
        var escapedKeycode = keycode?.Replace("\\", "\\\\").Replace("\"", "\\\"");

        var response = await _api.Api2.Results.GetByExpressionAsync(
            filter: $"Keycode == \"{escapedKeycode}\"",
            expand: new List<string> { ResultExpandAssociation.Sections, ResultExpandAssociation.Test, ResultExpandAssociation.TestForm, ResultExpandAssociation.Candidate },
            ct: ct).ConfigureAwait(false);

        // SingleOrDefault also throws if more than one result matches the keycode.
        var apiV2TestResult = response.SingleOrDefault() ?? throw new Exception($"Test result with keycode \"{keycode}\" was not found");
        
        var apiV2Candidate = apiV2TestResult.Candidate ?? throw new Exception($"Candidate was not included in test result with keycode \"{keycode}\"");

        var apiV2Items = apiV2TestResult.Sections.SelectMany(x => x.Items);

        // Any non-null filter, whatever its content, excludes items whose marking type is "0" from
        // the definition fetch.
        if (filter is not null)
        {
            apiV2Items = apiV2Items.Where(x => x.MarkingType != "0");
        }

        // Items left out here have no definition, so the section mapping later skips them.
        var oapiItems = await GetOapiItemsAsync(apiV2Items, ct).ConfigureAwait(false);
        
        var result = MapTestResult.FromResource(apiV2TestResult, apiV2Candidate, oapiItems, response.TimeZone);

        return result;
    }

    private async Task<IEnumerable<ItemOapiResource>> GetOapiItemsAsync(IEnumerable<ItemResource> apiV2Items, CancellationToken ct)
    {
        var oapiResults = new List<ItemOapiResource>();

        // Definitions are fetched one at a time in item order; the first failed fetch throws and
        // ends the export.
        foreach (var apiV2Item in apiV2Items)
        {
            var itemId = SurpassId.Parse(apiV2Item.SurpassReference).Id;

            var result = (await _api.Oapi.Items.GetAsync(itemId, ct: ct).ConfigureAwait(false)).ThrowOnErrorElseGetResult();
            
            oapiResults.Add(result);
        }

        return oapiResults;
    }
}
