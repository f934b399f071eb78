namespace Surpass.Publisher.Exceptions;

/// <summary>
/// The user is not allowed to access a resource on the server.
/// </summary>
public class ForbiddenException(string message, Exception? innerException = null)
    : Exception(message, innerException);
