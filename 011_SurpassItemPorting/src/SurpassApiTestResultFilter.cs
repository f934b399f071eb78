/*
 * Two switches for a keycode result lookup: whether sections load and whether computer-marked
 * items are skipped.
 */
namespace Surpass.Export.ExamsHtml;

public record SurpassApiTestResultFilter(bool LoadSections, bool SkipComputerMarkingItems);
