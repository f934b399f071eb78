/*
 * Builds a TestResult for one keycode. It fetches the result record, then the candidate it names,
 * then every item in every section one at a time. All three pieces go to
 * TestResult.FromApiResources. The API client is created once in the constructor and shared by all
 * calls.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Surpass.ItemPorting.SurpassApi;
using SurpassApiSdk.DataContracts.Result;

#nullable enable

namespace Surpass.ItemPorting;

public class SurpassApiTestResultProvider : ISurpassApiTestResultProvider
{
    private readonly SurpassApis _api;

    public SurpassApiTestResultProvider(ISurpassApisFactory apisFactory)
    {
        _api = apisFactory.Create();
    }

    public async Task<TestResult> GetTestResultAsync(string keycode, SurpassApiTestResultFilter filter, CancellationToken ct)
    {
        var apiResult = await _api.Result.GetByKeycodeV2Async(keycode, filter.LoadSections, filter.SkipComputerMarkingItems, cancellationToken: ct).ConfigureAwait(false);
        // Single throws if the keycode returns no result or more than one, so the lookup must
        // match exactly one.
        var first = apiResult.Results.Single();
        var apiCandidate = await _api.Candidate.GetAsync(first.CandidateId, false, ct).ConfigureAwait(false);
        // All items are fetched, scored and unscored alike.
        var oapiItems = await GetOapiItemsAsync(
            first.Sections.SelectMany(x => x.Items),
            ct).ConfigureAwait(false);

        return TestResult.FromApiResources(first, apiCandidate, oapiItems);
    }

    private async Task<IEnumerable<ItemOapiResource>> GetOapiItemsAsync(
        IEnumerable<ItemResource> apiV2Items,
        CancellationToken ct)
    {
        // Items are fetched one after another, so the list keeps section and item order.
        var res = new List<ItemOapiResource>();

        foreach (var apiV2Item in apiV2Items)
        {
            // A MarkingType of "0" counts as unscored; any other value, including null, counts as
            // scored.
            var isScored = apiV2Item.MarkingType != "0";
            // Checks that only scored items carry Marking data; Debug.Assert runs only in debug
            // builds.
            Debug.Assert((!isScored && apiV2Item.Marking == null) || (isScored && apiV2Item.Marking != null));
            // One request per item, so time grows with the item count.
            var oapiItem = await _api.Item.GetItemByIdAsync<ItemOapiResource>(apiV2Item.Id, ct).ConfigureAwait(false);
            res.Add(oapiItem);
        }

        return res;
    }
}
