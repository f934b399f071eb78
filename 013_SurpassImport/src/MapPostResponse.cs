/*
 * Converts an API post response into a PostResponseDto, copying the id and each error; null errors
 * become an empty sequence.
 */
using SurpassApiSdk.DataContracts.Response;

namespace Surpass.Import;

internal static class MapPostResponse
{
    public static PostResponseDto FromResource(PostResponseModel source)
    {
        return new PostResponseDto
        {
            Id = source.Id,
            Errors = source.Errors?.Select(x => new ApiHttpErrorDto(x.ErrorCode, x.Message)) ?? [],
        };
    }
}
