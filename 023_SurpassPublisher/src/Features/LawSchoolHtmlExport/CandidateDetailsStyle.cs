/*
 * How much candidate identity an exam export shows; FullyAnonymous makes the export load and check
 * anonymisation codes.
 */
namespace Surpass.Publisher.Features.LawSchoolHtmlExport;

public enum CandidateDetailsStyle
{
	Identifiable,
	PartiallyAnonymous,
	FullyAnonymous
}
