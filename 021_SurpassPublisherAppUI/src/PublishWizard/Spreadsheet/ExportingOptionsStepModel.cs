/*
 * Spreadsheet exporting options step. Each of its two constructors accepts one spreadsheet
 * settings type and passes it, the router and the offered formats unchanged to the base step.
 */
using Surpass.Publisher.App.UI.PublishWizard.Spreadsheet;
using System.Collections.Generic;

namespace Surpass.Publisher.App.UI.PublishWizard.Spreadsheet
{
    public class ExportingOptionsStepModel : ExportingOptionsStepModelBase
    {
        public ExportingOptionsStepModel(IViewRouter router, SpreadsheetItemsPublishSettings settings, IEnumerable<PublishFormat> publishFormats)
            : base(router, settings, publishFormats)
        {
        }

        public ExportingOptionsStepModel(IViewRouter router, SpreadsheetItemTagsPublishSettings settings, IEnumerable<PublishFormat> publishFormats)
            : base(router, settings, publishFormats)
        {
        }
    }
}
