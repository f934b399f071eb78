/*
 * Builds the items and assessment content of a basic or an adaptive test; SyreRiaTestExporter
 * serializes and packs it.
 */
namespace Surpass.Export.SyreRia;

public interface IAssessmentExporter
{
    AssessmentExportResult ExportBasicAssessment(BasicTest test, ExportSettings settings);

    AssessmentExportResult ExportAdaptiveAssessment(AdaptiveTest test, ExportSettings settings);
}
