/*
 * Spreadsheet form of the exporting-options step; it adds nothing and passes the router,
 * spreadsheet settings and offered formats straight to its base.
 */
using System.Collections.Generic;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.Spreadsheet;

public class ExportingOptionsStepModel : ExportingOptionsStepModelBase
{
    public ExportingOptionsStepModel(IViewRouter router, SpreadsheetPublishSettings settings,
        IEnumerable<PublishFormat> publishFormats) :
        base(router, settings, publishFormats)
    {
    }
}
