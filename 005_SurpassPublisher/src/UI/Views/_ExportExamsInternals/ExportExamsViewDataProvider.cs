/*
 * Fills the export exams pick lists from the version 2 API: centres, subjects of one centre or of
 * the whole site, tests of a subject, and forms of a test. Each list is read in pages of 40 by the
 * same loop and mapped to IdReferenceDto pairs. A separate one-row probe checks that the user may
 * read site-wide centre-subject associations and reports a 403 as ForbiddenException.
 */
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.CentreSubjectAssociations;
using Surpass.Api.Version2.Subjects;
using Surpass.Api.Version2.Tests;
using Surpass.Publisher.Exceptions;
using System.Net;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public class ExportExamsViewDataProvider : IExportExamsViewDataProvider
{
    private readonly ISurpassApiVersion2 _apiV2;

    public ExportExamsViewDataProvider(ISurpassApiVersion2 apiV2)
    {
        _apiV2 = apiV2;
    }

    /// <summary>
    /// Each page is requested with skip set to the number already gathered, so with 95 centres the
    /// calls skip 0, 40 and 80, and the loop stops once 95 are held.
    /// </summary>
    public async Task<IEnumerable<IdReferenceDto>> GetCentresAsync(CancellationToken ct)
    {
        var centres = new List<IdReferenceDto>();
        long? totalCount = null;
        ApiV2Response<IdReference> x;

        do
        {
            x = await _apiV2.Centres.GetAsync(centres.Count, 40, ct).ConfigureAwait(false);
            // The total is taken from the first page only; if that Count is null, the comparison
            // with it is false and only one page is read.
            totalCount ??= x.Count;
            // An empty page also ends the loop, so a total larger than what the server delivers
            // cannot keep it requesting.
            centres.AddRange(x.Response.Select(MapIdReferenceDto.From));
        } while (centres.Count < totalCount && x.Response.Any());

        return [.. centres];
    }

    public async Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(long centreId, CancellationToken ct)
    {
        var subjects = new List<IdReferenceDto>();
        long? totalCount = null;
        // The filter limits associations to the given centre, and the subject inside each
        // association is what gets mapped.
        var filter = new CentreSubjectAssociationFilter(centreId);
        ApiV2Response<CentreSubjectAssociation> x;

        do
        {
            x = await _apiV2.CentreSubjectAssociations.GetAsync(filter, subjects.Count, 40, ct).ConfigureAwait(false);
            totalCount ??= x.Count;
            subjects.AddRange(x.Response.Select(x => MapIdReferenceDto.From(x.Subject)));
        } while (subjects.Count < totalCount && x.Response.Any());

        return [.. subjects];
    }

    /// <summary>
    /// Without a centre id, this overload pages through every subject the API lists.
    /// </summary>
    public async Task<IEnumerable<IdReferenceDto>> GetSubjectsAsync(CancellationToken ct)
    {
        var subjests = new List<IdReferenceDto>();
        long? totalCount = null;
        ApiV2Response<SubjectReference> x;

        do
        {
            x = await _apiV2.Subjects.GetAsync(subjests.Count, 40, ct).ConfigureAwait(false);
            totalCount ??= x.Count;
            subjests.AddRange(x.Response.Select(MapIdReferenceDto.From));
        } while (subjests.Count < totalCount && x.Response.Any());

        return [.. subjests];
    }

    public async Task<IEnumerable<IdReferenceDto>> GetTestsAsync(long subjectId, CancellationToken ct)
    {
        var tests = new List<IdReferenceDto>();
        long? totalCount = null;
        // Tests are filtered by subject id and forms by test id, using the same paging as centres.
        var filter = new TestFilter(subjectId);
        ApiV2Response<IdReference> x;

        do
        {
            x = await _apiV2.Tests.GetAsync(filter, tests.Count, 40, ct).ConfigureAwait(false);
            totalCount ??= x.Count;
            tests.AddRange(x.Response.Select(MapIdReferenceDto.From));
        } while (tests.Count < totalCount && x.Response.Any());

        return [.. tests];
    }

    public async Task<IEnumerable<IdReferenceDto>> GetTestFormsAsync(long testId, CancellationToken ct)
    {
        var testForms = new List<IdReferenceDto>();
        long? totalCount = null;

        ApiV2Response<IdReference> x;

        do
        {
            x = await _apiV2.Tests.GetTestFormsAsync(testId, testForms.Count, 40, ct).ConfigureAwait(false);
            totalCount ??= x.Count;
            testForms.AddRange(x.Response.Select(MapIdReferenceDto.From));
        } while (testForms.Count < totalCount && x.Response.Any());

        return [.. testForms];
    }

    public async Task EnsureSiteLevelAccessAsync(CancellationToken ct)
    {
        try
        {
            var filter = new CentreSubjectAssociationFilter();
            // Only whether the unfiltered request is allowed matters: its single-row result is
            // discarded, and failures other than 403 propagate as they are.
            await _apiV2.CentreSubjectAssociations.GetAsync(filter, 0, 1, ct).ConfigureAwait(false);
        }
        catch (HttpRequestException e) when (e.StatusCode == HttpStatusCode.Forbidden)
        {
            throw new ForbiddenException(
                "User doesn't have permissions to access centers or centre-subject association endpoints", e);
        }
    }
}

internal static class MapIdReferenceDto
{
    public static IdReferenceDto From(IdReference idReference)
    {
        return new IdReferenceDto(idReference.Id, idReference.Reference);
    }
}
