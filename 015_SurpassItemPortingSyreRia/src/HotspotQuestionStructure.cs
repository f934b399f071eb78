/*
 * Holds a hotspot question's flow content and its response-processing scoring, both created empty.
 */
namespace Surpass.ItemPorting.SyreRia;

public class HotspotQuestionStructure: QuestionExportStructure {
    public Serialization.FlowType Hotspot { get; set; } = new ();

    public Serialization.ResprocessingType Scoring { get; set; } = new ();

}
