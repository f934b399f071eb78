namespace Surpass.Export.Exceptions;

/// <summary>
/// A requested resource, such as a test result by keycode, does not exist on the server. It is the
/// program's NotFoundException, so view services report it as such.
/// </summary>
public class NotFoundException(string message, Exception? innerException = null)
    : Publisher.Exceptions.NotFoundException(message, innerException);
