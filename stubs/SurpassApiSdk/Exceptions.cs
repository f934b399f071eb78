// Stand-in for the server maker's SDK exceptions: how the client reports the server's error
// answers.
using SurpassApiSdk.DataContracts.Response;

namespace SurpassApiSdk.Exceptions
{
    /// <summary>
    /// The server refused the credentials (401) or the access (403), or none were given.
    /// </summary>
    public class AuthorizationException : Exception
    {
        public AuthorizationException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The server has no such resource (404).
    /// </summary>
    public class NotFoundException : Exception
    {
        public NotFoundException(string message, Exception? innerException = null) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Any other error answer, with the errors the server listed (e.g. 30: keycode not found).
    /// </summary>
    public class ResourceException : Exception
    {
        public ResourceException(string message, List<ErrorModel> errors) : base(message)
        {
            Errors = errors;
        }

        public List<ErrorModel> Errors { get; }
    }
}
