/*
 * Marks whether a process has not started, is running or has completed.
 */
namespace Surpass.Publisher.Features.ScriptsHtmlExport;

public enum ProcessStatus
{
    NotStarted,

    InProgress,

    Completed
}
