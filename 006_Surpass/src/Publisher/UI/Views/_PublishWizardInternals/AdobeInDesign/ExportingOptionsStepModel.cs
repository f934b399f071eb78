/*
 * Supplies the InDesign exporting-options step, passing router, InDesign settings and available
 * formats unchanged to the shared base.
 */
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.AdobeInDesign;

public class ExportingOptionsStepModel : ExportingOptionsStepModelBase
{
    public ExportingOptionsStepModel(IViewRouter router, InDesignPublishSettings settings, IEnumerable<PublishFormat> publishFormats) : base(router, settings, publishFormats)
    {
    }
}
