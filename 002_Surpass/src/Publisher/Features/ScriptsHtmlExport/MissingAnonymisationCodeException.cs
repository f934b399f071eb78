/*
 * Exception raised with a validation-style common error code and the message "Missing candidates",
 * carrying the candidate references reported as missing.
 */
using System.Foundation.Errors;

namespace Surpass.Publisher.Features.ScriptsHtmlExport;

public class MissingAnonymisationCodeException : AppException
{
    public MissingAnonymisationCodeException(IEnumerable<string> missingCanidateRefs)
        : base(AppErrorCode.CommonError, "Missing candidates")
    {
        this.MissingCanidateRefs = missingCanidateRefs;
    }

    public IEnumerable<string> MissingCanidateRefs { get; }
}
