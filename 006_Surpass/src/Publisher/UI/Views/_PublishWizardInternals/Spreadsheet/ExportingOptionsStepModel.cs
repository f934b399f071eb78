/*
 * Binds the spreadsheet settings, router and format list to the shared exporting options step
 * without adding any behaviour of its own.
 */
using System.Collections.Generic;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.Spreadsheet;

public class ExportingOptionsStepModel(IViewRouter router, SpreadsheetPublishSettings settings, IEnumerable<PublishFormat> publishFormats) : ExportingOptionsStepModelBase(router, settings, publishFormats)
{

}
