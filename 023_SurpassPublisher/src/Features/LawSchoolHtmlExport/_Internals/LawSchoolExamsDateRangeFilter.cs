/*
 * Criteria for loading exams of one test form that were submitted within a date range, with the
 * same two flags.
 */
namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

public record LawSchoolExamsDateRangeFilter(
    DateTime SubmittedFrom,
    DateTime SubmittedTo,
    long TestFormId,
    bool LoadExamContent,
    bool SuppressComputerMarkingItems);
