/*
 * Criteria for loading a single exam by keycode, with flags for content and computer-marking
 * items.
 */
namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

public record LawSchoolExamKeycodeFilter(string Keycode, bool LoadExamContent, bool SuppressComputerMarkingItems);
