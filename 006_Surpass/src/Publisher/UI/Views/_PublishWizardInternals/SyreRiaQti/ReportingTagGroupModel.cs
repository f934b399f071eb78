/*
 * Names one tag group and holds its tag values for selection.
 */
namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public record ReportingTagGroupModel(
    string Name,
    IEnumerable<ReportingTagValueModel> Values);
