/*
 * Holds the hotspot flow and its scoring, both empty defaults until HotspotQuestionExporter sets
 * them.
 */
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class HotspotQuestionStructure : QuestionExportStructure
{
    public FlowType Hotspot { get; set; } = new();

    public ResprocessingType Scoring { get; set; } = new();
}
