/*
 * Shape of a 400 problem body; Errors defaults to an empty array.
 */
namespace Surpass.Api.Version2;

internal record BadRequestResponse
{
    public BadRequestError[] Errors { get; init; } = [];
}
