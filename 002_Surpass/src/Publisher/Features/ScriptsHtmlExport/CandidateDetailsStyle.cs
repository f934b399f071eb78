/*
 * Three choices, from identifiable to fully anonymous, for how candidate details appear.
 */
namespace Surpass.Publisher.Features.ScriptsHtmlExport;

public enum CandidateDetailsStyle
{
    Identifiable,

    PartiallyAnonymous,

    FullyAnonymous
}
