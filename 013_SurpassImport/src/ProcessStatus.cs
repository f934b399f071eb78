namespace Surpass.Import;

/// <summary>
/// State of one import stage; the import wizard shows a stage once it is past NotStarted.
/// </summary>
public enum ProcessStatus
{
    NotStarted,
    InProgress,
    Done
}
