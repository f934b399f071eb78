/*
 * Pairs a display title with a boolean grouping option value.
 */
namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    public record ExamsGroupingStyleModel(string Title, bool Value);
}
