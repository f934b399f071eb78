/*
 * View-level subject lookup for item import; the token has a default value, so callers may omit
 * it.
 */
using Surpass.Publisher.Features.SpreadsheetImport;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views._ImportItemsInternals;

public interface IImportItemsViewService
{
    Task<IEnumerable<Subject>> GetSubjectsAsync(CancellationToken ct = default);
}
