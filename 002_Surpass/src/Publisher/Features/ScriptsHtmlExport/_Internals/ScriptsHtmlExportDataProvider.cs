/*
 * Supplies exam data to the scripts HTML export from the Surpass API. One method fetches a single
 * test result by keycode and turns an API "code 30" resource error into a NotFoundException. The
 * other collects every result keycode for a test form in a submitted-date range. It first widens
 * the range by a day on each side. It then shifts the range again for the difference between the
 * client's local time zone and the server's time zone. Finally it pages through the version 2
 * results endpoint until it has the reported total.
 */
using SurpassApiSdk.Exceptions;
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.Results;
using NotFoundException = Surpass.Export.Exceptions.NotFoundException;
using Surpass.Export.ExamsHtml;

namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

public class ScriptsHtmlExportDataProvider : IScriptsHtmlExportDataProvider
{
    private readonly ISurpassApiSettingsProvider _serverSettingsProvider;
    private readonly ISurpassApiTestResultProvider _resultsDataProvider;
    private readonly ISurpassApiVersion2 _apiV2;
    private readonly TimeProvider _timeProvider;

    public ScriptsHtmlExportDataProvider(
        ISurpassApiSettingsProvider serverSettingsProvider,
        ISurpassApiTestResultProvider resultsDataProvider,
        ISurpassApiVersion2 apiV2,
        TimeProvider timeProvider
        )
    {
        this._serverSettingsProvider = serverSettingsProvider;
        this._resultsDataProvider = resultsDataProvider;
        this._apiV2 = apiV2;
        this._timeProvider = timeProvider;
    }

    public async Task<TestResult> GetTestResultAsync(
        ExamKeycodeFilter dataFilter,
        CancellationToken ct)
    {
        try
        {
            // Only the content-loading and computer-marking-suppression flags are forwarded, and
            // the keycode goes separately.
            var resultFilter = new SurpassApiTestResultFilter(
                dataFilter.LoadExamContent,
                dataFilter.SuppressComputerMarkingItems);
            return await this._resultsDataProvider
                .GetTestResultAsync(
                    dataFilter.Keycode, resultFilter, ct)
                .ConfigureAwait(false);
        }
        catch (ResourceException ex) when (ex.Errors.Any(x => x.ErrorCode == 30))
        {
            // The original ResourceException is kept as the inner exception. ResourceExceptions
            // without error code 30, and all other exceptions, propagate unchanged.
            throw new NotFoundException(
                $"Test with keycode {dataFilter.Keycode} is not found",
                ex);
        }
    }

    public async Task<string[]> GetTestsKeycodesAsync(
        ExamsDateRangeFilter dataFilter,
        CancellationToken ct)
    {
        // A date range of 10 to 12 becomes 9 to 13 here, before the time-zone adjustment can widen
        // it by another day.
        var dateFrom = dataFilter.SubmittedFrom.AddDays(-1);
        var dateTo = dataFilter.SubmittedTo.AddDays(1);
        (dateFrom, dateTo) = this.AdjustDateRangeDependsOnServerTimeZone(dateFrom, dateTo);

        var resultFilter = new ResultFilter(
            dataFilter.TestFormId,
            DateOnly.FromDateTime(dateFrom),
            DateOnly.FromDateTime(dateTo));
        var keycodes = new List<string>();
        // The total comes from the first page only, so later changes in Count do not move the
        // stopping point.
        long? totalCount = null;
        ApiV2Response<IdReference> apiResponse;
        do
        {
            // The skip value is the number of keycodes already collected, and the page size is 40.
            apiResponse = await this._apiV2.Results
                .GetAsync(resultFilter, keycodes.Count, 40, ct).ConfigureAwait(false);
            if (totalCount is null)
            {
                totalCount = apiResponse.Count;
            }
            keycodes.AddRange(apiResponse.Response.Select(x => x.Reference));
        }
        // Paging stops once the reported total is reached or a page comes back empty. The
        // empty-page check stops the loop if the total overstates the available rows.
        while (keycodes.Count < totalCount && totalCount != null &&
            apiResponse.Response.Any());

        return [.. keycodes];
    }

    private (DateTime dateFrom, DateTime dateTo) AdjustDateRangeDependsOnServerTimeZone(
        DateTime dateFrom,
        DateTime dateTo)
    {
        // If the settings or the server time zone are null, the server is treated as UTC.
        var serverTimeZone = this._serverSettingsProvider.SurpassApiSettings?.ServerTimeZone ?? TimeZoneInfo.Utc;
        var clientTimeZone = this._timeProvider.LocalTimeZone;

        // Adjust date from
        var clientOffset = clientTimeZone.GetUtcOffset(dateFrom);
        var serverOffset = serverTimeZone.GetUtcOffset(dateFrom);
        // Offsets are taken at each date, so daylight-saving changes are honoured. With a client
        // at UTC+2 and the server at UTC, the start moves back one more day.
        if (clientOffset > serverOffset)
        {
            // We have gained date which needs to be subtracted
            dateFrom = dateFrom.AddDays(-1);
        }

        // Adjust date to
        clientOffset = clientTimeZone.GetUtcOffset(dateTo);
        serverOffset = serverTimeZone.GetUtcOffset(dateTo);
        // With a client at UTC-5 and the server at UTC, the client offset is smaller, so the end
        // moves forward one more day.
        if (clientOffset < serverOffset)
        {
            // We have lost date which needs to be added
            dateTo = dateTo.AddDays(1);
        }

        return (dateFrom, dateTo);
    }
}
