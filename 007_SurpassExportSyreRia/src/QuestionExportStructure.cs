using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Base export structure for questions
/// </summary>
public class QuestionExportStructure : ItemExportStructure
{
    /// <summary>
    /// Null when the question has no assistive media or its export failed.
    /// </summary>
    public FlowType? AssistiveMedia { get; set; }
}
