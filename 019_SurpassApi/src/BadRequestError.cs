/*
 * Holds the code and message of one error from a rejected request.
 */
namespace Surpass.Api;

public record BadRequestError
{
    public int ErrorCode { get; init; }
    public string Message { get; init; } = string.Empty;
}
