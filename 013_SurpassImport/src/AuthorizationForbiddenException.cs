namespace Surpass.Import;
/// <summary>
/// Represents an exception thrown when forbidden responses are received from the API during authorization.
/// </summary>
/// <param name="message">Message related to the forbidden API response.</param>
public sealed class AuthorizationForbiddenException(string? message = default) : Exception(message);
