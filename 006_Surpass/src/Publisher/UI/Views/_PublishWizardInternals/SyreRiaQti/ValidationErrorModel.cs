/*
 * Pairs a heading with a description for one step validation error.
 */
namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public record ValidationErrorModel(string Header, string Description);
