/*
 * Spreadsheet publish step that only forwards the publish service, router and settings to the
 * shared base step.
 */
namespace Surpass.Publisher.App.UI.PublishWizard.Spreadsheet
{
    public class PublishStepModel : PublishWizard.PublishStepModelBase
    {
        public PublishStepModel(PublishWizard.IPublishWizardService publishService, IViewRouter router, SpreadsheetItemsPublishSettings settings) : base(publishService, router, settings)
        {
        }

        /// <summary>
        /// The compiler picks between the two constructors by the static type of the settings
        /// argument.
        /// </summary>
        public PublishStepModel(PublishWizard.IPublishWizardService publishService, IViewRouter router, SpreadsheetItemTagsPublishSettings settings) : base(publishService, router, settings)
        {
        }
    }
}
