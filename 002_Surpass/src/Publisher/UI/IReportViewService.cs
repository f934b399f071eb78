/*
 * Saves a sequence of report rows of type T under a file name, asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI;

public interface IReportViewService<T>
{
    Task SaveReportAsync(IEnumerable<T> report, string fileName);
}
