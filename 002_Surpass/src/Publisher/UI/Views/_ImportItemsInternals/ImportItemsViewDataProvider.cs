/*
 * Lists every subject for the import items view by paging the version 2 subjects endpoint 40
 * records at a time, ordered by name. Each record is mapped to a spreadsheet-import Subject. The
 * loop stops at the total reported by the first response or at the first empty page.
 */
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.Subjects;

namespace Surpass.Publisher.UI.Views._ImportItemsInternals;

public class ImportItemsViewDataProvider : IImportItemsViewDataProvider
{
    private readonly ISurpassApiVersion2 _apiV2;

    public ImportItemsViewDataProvider(ISurpassApiVersion2 apiV2)
    {
        _apiV2 = apiV2;
    }

    #region Subjects

    public async Task<IEnumerable<Subject>> GetSubjectsAsync(CancellationToken ct)
    {
        var subjests = new List<Subject>();
        long? totalCount = null;

        ApiV2Response<SubjectReference> response;
        do
        {
            // Sorting by name keeps the order fixed across pages so that the skip offsets line up,
            // and Skip is set to the number of subjects already collected.
            var subjectFilter = new GetSubjectsQueryParams
            {
                Skip = subjests.Count,
                Take = 40,
                OrderBy = SubjectSorting.Name,
            };

            response = await _apiV2.Subjects.GetAsync(subjectFilter, ct).ConfigureAwait(false);
            totalCount ??= response.Count;

            subjests.AddRange(response.Response.Select(MapSubject.From));
        }
        while (subjests.Count < totalCount && totalCount.HasValue && response.Response.Any());

        return [.. subjests];
    }

    #endregion
}
