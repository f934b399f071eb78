namespace Surpass.Publisher;

/// <summary>
/// Kinds of failure that the app reports to the user through AppException.
/// </summary>
public enum AppErrorCode
{
    None,
    Unknown,
    Generic,
    CommonError,
    ConfigurationError,
    Validation,
    ValidationFailed,
    InvalidArgument,
    BadValue,
    SurpassUrlIsInvalid,
    LoginError,
    NetworkUnavailable,
    NotFound,
    ItemListNotFound,
    Forbidden,
    Unauthorized,
    SchoolHtmlExport_MissingAnonymisationCode
}
