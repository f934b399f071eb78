/*
 * Signals that some candidates have no anonymisation code, carrying their references with a
 * dedicated error code.
 */
namespace Surpass.Publisher.Features.LawSchoolHtmlExport;

public class MissingAnonymisationCodeException : AppException
{
    public IEnumerable<string> MissingCanidateRefs { get; }

    public MissingAnonymisationCodeException(IEnumerable<string> missingCanidateRefs) : base(AppErrorCode.SchoolHtmlExport_MissingAnonymisationCode, "Missing candidates")
    {
        MissingCanidateRefs = missingCanidateRefs;
    }

}
