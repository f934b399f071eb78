namespace Surpass.Publisher.Exceptions;

/// <summary>
/// A requested resource does not exist on the server.
/// </summary>
public class NotFoundException(string message, Exception? innerException = null)
    : Exception(message, innerException);
