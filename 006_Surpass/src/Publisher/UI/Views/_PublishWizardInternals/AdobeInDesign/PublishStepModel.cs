/*
 * Builds the InDesign publish step on the shared base, typing its settings as InDesign settings
 * and summarizing them for review.
 */
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.AdobeInDesign;

public class PublishStepModel : PublishStepModelBase
{
    public PublishStepModel(
        IPublishService publishService,
        IViewRouter router,
        InDesignPublishSettings settings) :
        base(publishService, router, settings)
    {
    }

    /// <summary>
    /// The cast holds because the constructor passes InDesign settings to the base.
    /// </summary>
    public override InDesignPublishSettings Settings =>
        (InDesignPublishSettings)base.Settings;

    protected override IEnumerable<Named<string>> GenerateSummary()
    {
        yield return new(Settings.Format.GetDescription(), "Publishing Format");
        yield return new(Settings.PackageFilePath, "Save Destination");
    }
}
