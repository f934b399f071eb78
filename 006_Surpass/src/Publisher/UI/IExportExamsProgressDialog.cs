/*
 * Dialog contract that exposes export progress reporting and a cancellation token, and is shown
 * through ShowDialog.
 */
using System;
using System.Threading;
using Surpass.Publisher.Features.ScriptsHtmlExport;

namespace Surpass.Publisher.UI;

public interface IExportExamsProgressDialog
{
    IProgress<ExportProgress> Progress { get; }

    CancellationToken CancellationToken { get; }

    void ShowDialog();
}
