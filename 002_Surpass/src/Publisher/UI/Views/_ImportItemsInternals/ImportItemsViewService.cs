/*
 * Supplies subjects to the import items view by forwarding to the injected data provider,
 * labelling the operation with a Description attribute.
 */
#pragma warning disable SA1600
using System.ComponentModel;
using Surpass.Publisher.Features.SpreadsheetImport;

namespace Surpass.Publisher.UI.Views._ImportItemsInternals;

[ViewService]
public class ImportItemsViewService : IImportItemsViewService
{
    private readonly IImportItemsViewDataProvider _dataProvider;

    public ImportItemsViewService(IImportItemsViewDataProvider dataProvider)
    {
        _dataProvider = dataProvider;
    }

    [Description("Getting subjects")]
    public Task<IEnumerable<Subject>> GetSubjectsAsync(CancellationToken ct) =>
        _dataProvider.GetSubjectsAsync(ct);
}
