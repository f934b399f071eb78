/*
 * Supplies the data for exporting exam results from the Surpass API. Paged lookups of centres,
 * subjects per centre, tests per subject and forms per test feed the selection. Results are loaded
 * either from a list of keycodes or from a local submission date range on one test form. The
 * date-range path widens the range for server time zones, collects result keycodes page by page,
 * loads each result by keycode, then trims to the exact local range. Every paging loop asks for 40
 * records at an offset equal to the count already gathered, fixes the total from the first reply,
 * and stops once that total is reached or a page comes back empty.
 */
namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab;

using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.CentreSubjectAssociations;
using Surpass.Api.Version2.Results;
using Surpass.Api.Version2.Tests;
using Surpass.ItemPorting;
using SurpassApiSdk.Exceptions;

public class ExportExamsTabDataProvider : IExportExamsTabDataProvider
{
    private readonly ISurpassApiSettingsProvider _serverSettingsProvider;
    private readonly ISurpassApiTestResultProvider _resultsDataProvider;
    private readonly ISurpassApiVersion2 _apiV2;
    private readonly TimeProvider _timeProvider;

    public ExportExamsTabDataProvider(
        ISurpassApiSettingsProvider serverSettingsProvider,
        ISurpassApiTestResultProvider resultsDataProvider,
        ISurpassApiVersion2 apiV2,
        TimeProvider timeProvider)
    {
        _serverSettingsProvider = serverSettingsProvider;
        _resultsDataProvider = resultsDataProvider;
        _apiV2 = apiV2;
        _timeProvider = timeProvider;
    }

    /// <summary>
    /// Loads results one at a time in keycode order. A ResourceException carrying error code 30 is
    /// rethrown as a NotFoundException naming the keycode, which ends the whole batch. Other
    /// exceptions propagate unchanged.
    /// </summary>
    public async Task<TestResult[]> GetTestResultsAsync(IEnumerable<string> keycodes, ExportExamsSettings settings, CancellationToken ct)
    {
        var results = new List<TestResult>(keycodes.Count());

        foreach (var keycode in keycodes)
        {
            try
            {
                var testResult = await _resultsDataProvider
                    .GetTestResultAsync(keycode, ct)
                    .ConfigureAwait(false);

                results.Add(testResult);
            }
            catch (ResourceException resourceException) when (resourceException.Errors.Any(x => x.ErrorCode == 30))
            {
                throw new NotFoundException($"Test with keycode {keycode} is not found", resourceException);
            }
        }

        return results.ToArray();
    }

    public async Task<TestResult[]> GetTestResultsAsync(
        DateOnly submittedFromLocal,
        DateOnly submittedToLocal,
        long testFormId,
        ExportExamsSettings settings,
        CancellationToken ct)
    {
        // The bounds run from the first instant of the first day to the last tick of the last day,
        // on local wall-clock time. A single day D gives D 00:00 to D 23:59:59.9999999. These
        // exact bounds are kept for the final filter.
        var submittedFromDateTime = submittedFromLocal.ToDateTime(TimeOnly.MinValue);
        var submittedToDateTime = submittedToLocal.ToDateTime(TimeOnly.MaxValue);

        // The server filter only takes whole dates, so the query range is padded by a day on each
        // side. This catches results whose UTC date differs from their local date. The surplus is
        // removed later by FilterTestResultsByDate.
        var submittedFromDateTimeUtc = submittedFromDateTime.AddDays(-1);
        var submittedToDateTimeUtc = submittedToDateTime.AddDays(1);

        (submittedFromDateTimeUtc, submittedToDateTimeUtc) = AdjustDateRangeDependsOnServerTimeZone(submittedFromDateTimeUtc, submittedToDateTimeUtc);

        var filter = new ResultFilter(
            testFormId,
            DateOnly.FromDateTime(submittedFromDateTimeUtc),
            DateOnly.FromDateTime(submittedToDateTimeUtc));

        var keycodes = new List<string>();
        long? totalCount = null;

        ApiV2Response<IdReference> response;

        // totalCount is taken only from the first page. The loop also stops on an empty page, so
        // it cannot spin if fewer records arrive than the count promised.
        do
        {
            response = await _apiV2.Results.GetAsync(filter, keycodes.Count, 40, ct).ConfigureAwait(false);

            totalCount ??= response.Count;

            keycodes.AddRange(response.Response.Select(x => x.Reference));
        }
        while (keycodes.Count < totalCount && totalCount != null && response.Response.Any());

        // Each collected keycode costs one more API call. A keycode the server reports as missing
        // fails the whole request.
        var testResults = await GetTestResultsAsync(keycodes, settings, ct).ConfigureAwait(false);

        var result = new List<TestResult>();
        // Removes the padding by comparing UTC submission times against the exact local bounds.
        result.AddRange(FilterTestResultsByDate(testResults, submittedFromDateTime, submittedToDateTime));

        return result.ToArray();
    }

    /// <summary>
    /// Pads the range a further day where the two zones disagree. If local time is ahead of the
    /// server at the start, local midnight falls on the previous server day, so the start moves
    /// back. With local UTC+2 and server UTC, +2h &gt; 0 moves dateFrom one more day earlier. If
    /// local time is behind at the end, the end moves a day later.
    /// </summary>
    private (DateTime dateFrom, DateTime dateTo) AdjustDateRangeDependsOnServerTimeZone(DateTime dateFrom, DateTime dateTo)
    {
        // Missing settings or a missing server zone fall back to UTC.
        var serverTimeZone = _serverSettingsProvider.SurpassApiSettings?.ServerTimeZone ?? TimeZoneInfo.Utc;
        var localTimeZone = _timeProvider.LocalTimeZone;

        var dateFromLocalOffset = localTimeZone.GetUtcOffset(dateFrom);
        var dateFromServerOffset = serverTimeZone.GetUtcOffset(dateFrom);

        if (dateFromLocalOffset > dateFromServerOffset)
        {
            dateFrom = dateFrom.AddDays(-1);
        }

        var dateToLocalOffset = localTimeZone.GetUtcOffset(dateTo);
        var dateToServerOffset = serverTimeZone.GetUtcOffset(dateTo);

        if (dateToLocalOffset < dateToServerOffset)
        {
            dateTo = dateTo.AddDays(1);
        }

        return (dateFrom, dateTo);
    }

    private IEnumerable<TestResult> FilterTestResultsByDate(IEnumerable<TestResult> results, DateTime submittedFrom, DateTime submittedTo)
    {
        // Both bounds are read as local-zone times and converted to UTC. The comparison below is
        // inclusive at both ends.
        var submittedFromUtc = TimeZoneInfo.ConvertTimeToUtc(submittedFrom, _timeProvider.LocalTimeZone);
        var submittedToUtc = TimeZoneInfo.ConvertTimeToUtc(submittedTo, _timeProvider.LocalTimeZone);

        return results.Where(result =>
            result.SubmittedDateUtc >= submittedFromUtc &&
            result.SubmittedDateUtc <= submittedToUtc);
    }

    /// <summary>
    /// Returns every centre, mapped to id and reference, in the order the server pages them.
    /// </summary>
    public async Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct)
    {
        var centres = new List<IdReferenceDto>();
        long? totalCount = null;

        ApiV2Response<IdReference> response;

        do
        {
            response = await _apiV2.Centres.GetAsync(centres.Count, 40, ct).ConfigureAwait(false);

            totalCount ??= response.Count;

            centres.AddRange(response.Response.Select(MapIdReferenceDto.From));
        }
        while (centres.Count < totalCount && totalCount != null && response.Response.Any());

        return [.. centres];
    }

    /// <summary>
    /// Subjects come from the centre's subject associations; each association contributes its
    /// Subject.
    /// </summary>
    public async Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct)
    {
        var subjects = new List<IdReferenceDto>();
        long? totalCount = null;

        var requestFilter = new CentreSubjectAssociationFilter(centreId);

        ApiV2Response<CentreSubjectAssociation> response;

        do
        {
            response = await _apiV2.CentreSubjectAssociations.GetAsync(requestFilter, subjects.Count, 40, ct).ConfigureAwait(false);

            totalCount ??= response.Count;

            subjects.AddRange(response.Response.Select(x => MapIdReferenceDto.From(x.Subject)));
        }
        while (subjects.Count < totalCount && totalCount != null && response.Response.Any());

        return [.. subjects];
    }

    /// <summary>
    /// Lists the tests filtered by subject id, using the shared paging pattern.
    /// </summary>
    public async Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId, CancellationToken ct)
    {
        var tests = new List<IdReferenceDto>();
        long? totalCount = null;

        var requestFilter = new TestFilter(subjectId);

        ApiV2Response<IdReference> response;

        do
        {
            response = await _apiV2.Tests.GetAsync(requestFilter, tests.Count, 40, ct).ConfigureAwait(false);

            totalCount ??= response.Count;

            tests.AddRange(response.Response.Select(MapIdReferenceDto.From));
        }
        while (tests.Count < totalCount && totalCount != null && response.Response.Any());

        return [.. tests];
    }

    /// <summary>
    /// Lists the forms of one test, paging through them by offset.
    /// </summary>
    public async Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct)
    {
        var testForms = new List<IdReferenceDto>();
        long? totalCount = null;

        ApiV2Response<IdReference> response;

        do
        {
            response = await _apiV2.Tests.GetTestFormsAsync(testId, testForms.Count, 40, ct).ConfigureAwait(false);

            totalCount ??= response.Count;

            testForms.AddRange(response.Response.Select(MapIdReferenceDto.From));
        }
        while (testForms.Count < totalCount && totalCount != null && response.Response.Any());

        return [.. testForms];
    }
}

/// <summary>
/// Copies an API IdReference into the UI-side IdReferenceDto, keeping Id and Reference.
/// </summary>
internal static class MapIdReferenceDto
{
    public static IdReferenceDto From(IdReference idReference)
    {
        return new IdReferenceDto(idReference.Id, idReference.Reference);
    }
}
