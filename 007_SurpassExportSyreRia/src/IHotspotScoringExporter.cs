/*
 * Builds the response processing that scores a hotspot question for a response suffix.
 */
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public interface IHotspotScoringExporter
{
    ResprocessingType Export(HotspotQuestion item, string responseSuffix);
}
