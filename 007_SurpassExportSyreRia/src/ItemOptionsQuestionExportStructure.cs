/*
 * Holds an options response and its scoring, each an empty default until exporters fill them.
 */
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class ItemOptionsQuestionExportStructure : QuestionExportStructure
{
    public Response_LidType Options { get; set; } = new();

    public ResprocessingType Scoring { get; set; } = new();
}
