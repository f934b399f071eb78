/*
 * Value records the data provider receives: one selects an exam by keycode, the other selects
 * keycodes by submission range.
 */
namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

public record ExamKeycodeFilter(string Keycode, bool LoadExamContent, bool SuppressComputerMarkingItems);

public record ExamsDateRangeFilter(
    DateTime SubmittedFrom,
    DateTime SubmittedTo,
    long TestFormId,
    bool LoadExamContent,
    bool SuppressComputerMarkingItems);
