/*
 * Labels a candidate details style choice; ShowHelp is true only when Help is non-empty.
 */
using Surpass.Publisher.Features.ScriptsHtmlExport;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    public record CandidateDetailsStyleModel(string Title, CandidateDetailsStyle Value, string? Help = null)
    {
        public bool ShowHelp => !string.IsNullOrEmpty(Help);
    }
}
