/*
 * Loads centres, subjects, tests and test forms from the version 2 API and maps each record to an
 * IdReferenceDto. Every list method uses the same paging loop: it asks for 40 records at a time,
 * using the number already collected as the skip. It stops once the total reported by the first
 * response is reached, or when a page comes back empty. The only shared state is the injected API
 * client, and each call starts a fresh list. A separate probe method turns a 403 from the
 * centre-subject association endpoint into a ForbiddenException.
 */
using System.Net;
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.CentreSubjectAssociations;
using Surpass.Api.Version2.Tests;
using Surpass.Publisher.Exceptions;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public class ExportExamsViewDataProvider : IExportExamsViewDataProvider
{
    private readonly ISurpassApiVersion2 _apiV2;

    public ExportExamsViewDataProvider(ISurpassApiVersion2 apiV2)
    {
        _apiV2 = apiV2;
    }

    #region Centres

    public async Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct)
    {
        var centres = new List<IdReferenceDto>();
        long? totalCount = null;

        ApiV2Response<IdReference> response;
        // The loop ends when the collected count reaches the first reported total or a page is
        // empty; if that total is null, the lifted comparison is false, so only one page is read.
        do
        {
            // Skip equals the records gathered so far, so a total of 95 reads skips 0, 40 and 80,
            // and the third page of 15 brings the count to 95.
            response = await _apiV2.Centres.GetAsync(centres.Count, 40, ct).ConfigureAwait(false);
            // Only the first response sets the total; a different Count on later pages is ignored.
            totalCount ??= response.Count;

            centres.AddRange(response.Response.Select(MapIdReferenceDto.From));
        }
        while (centres.Count < totalCount && totalCount.HasValue && response.Response.Any());

        return [.. centres];
    }

    #endregion

    #region Subjects

    public async Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct)
    {
        var subjects = new List<IdReferenceDto>();
        long? totalCount = null;

        // Restricts the associations to the given centre; each association's Subject, not the
        // association itself, becomes the result.
        var requestFilter = new CentreSubjectAssociationFilter(centreId);
        ApiV2Response<CentreSubjectAssociation> response;
        do
        {
            response = await _apiV2.CentreSubjectAssociations.GetAsync(
                requestFilter, subjects.Count, 40, ct).ConfigureAwait(false);
            totalCount ??= response.Count;

            subjects.AddRange(response.Response.Select(x => MapIdReferenceDto.From(x.Subject)));
        }
        while (subjects.Count < totalCount && totalCount.HasValue && response.Response.Any());

        return [.. subjects];
    }

    public async Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct)
    {
        var subjests = new List<IdReferenceDto>();
        long? totalCount = null;

        ApiV2Response<Api.Version2.Subjects.SubjectReference> response;
        do
        {
            // The filter is rebuilt on each pass because Skip lives inside the query object rather
            // than being passed as an argument.
            var subjectFilter =
                new Api.Version2.Subjects.GetSubjectsQueryParams { Skip = subjests.Count, Take = 40 };

            response = await _apiV2.Subjects.GetAsync(subjectFilter, ct).ConfigureAwait(false);
            totalCount ??= response.Count;

            subjests.AddRange(response.Response.Select(MapIdReferenceDto.From));
        }
        while (subjests.Count < totalCount && totalCount.HasValue && response.Response.Any());

        return [.. subjests];
    }

    #endregion

    #region Tests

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
        while (tests.Count < totalCount && totalCount.HasValue && response.Response.Any());

        return [.. tests];
    }

    public async Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct)
    {
        var testForms = new List<IdReferenceDto>();
        long? totalCount = null;

        ApiV2Response<IdReference> response;
        do
        {
            response = await _apiV2.Tests.
                GetTestFormsAsync(testId, testForms.Count, 40, ct).
                ConfigureAwait(false);
            totalCount ??= response.Count;

            testForms.AddRange(response.Response.Select(MapIdReferenceDto.From));
        }
        while (testForms.Count < totalCount && totalCount.HasValue && response.Response.Any());

        return [.. testForms];
    }

    #endregion

    public async Task EnsureSiteLevelAccessAsync(CancellationToken ct)
    {
        try
        {
            // A null centre filter with a take of 1 makes the smallest request that still
            // exercises the endpoint's permissions; the result is discarded.
            var requestFilter = new CentreSubjectAssociationFilter(null);
            _ = await _apiV2.CentreSubjectAssociations.GetAsync(requestFilter, 0, 1, ct).ConfigureAwait(false);
        }
        catch (HttpRequestException httpRequestException)
            when (httpRequestException.StatusCode == HttpStatusCode.Forbidden)
        {
            // Only a 403 is translated, and the original exception is kept as the inner exception;
            // every other failure propagates unchanged.
            throw new ForbiddenException(
                "User doesn't have permissions to access centers or centre-subject association endpoints",
                httpRequestException);
        }
    }
}
