namespace Surpass.Publisher;

/// <summary>
/// An error whose message is meant for the user; ErrorCode tells its kind.
/// </summary>
public class AppException : Exception
{
    public AppException(AppErrorCode errorCode, string message, Exception? innerException = null)
        : base(message, innerException)
    {
        ErrorCode = errorCode;
    }

    public AppErrorCode ErrorCode { get; }
}
