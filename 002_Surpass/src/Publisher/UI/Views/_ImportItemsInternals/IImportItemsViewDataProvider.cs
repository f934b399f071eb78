/*
 * Supplies Subject records for the import items view, with cancellation.
 */
using Surpass.Publisher.Features.SpreadsheetImport;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views._ImportItemsInternals;

public interface IImportItemsViewDataProvider
{
    Task<IEnumerable<Subject>> GetSubjectsAsync(CancellationToken ct);
}
