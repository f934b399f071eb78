/*
 * Identifies a tag value by group and value name, compared by value.
 */
namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public record ReportingTagValueModel(
    string GroupName,
    string ValueName);
