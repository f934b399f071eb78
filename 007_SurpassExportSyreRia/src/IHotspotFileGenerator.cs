/*
 * Writes hotspot zone points to an in-memory file under the given assets path.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.SyreRia;

public interface IHotspotFileGenerator
{
    InMemoryFile Generate(IEnumerable<HotspotZonePoint> sourcePoints, string assetsPath, string fileName);
}
