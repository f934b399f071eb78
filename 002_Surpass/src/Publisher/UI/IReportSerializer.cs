/*
 * Turns a sequence of report rows of type T into an in-memory stream.
 */
using System.Collections.Generic;
using System.IO;

namespace Surpass.Publisher.UI;

public interface IReportSerializer<T>
{
    MemoryStream Serialize(IEnumerable<T> report);
}
