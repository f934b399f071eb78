using SurpassApiSdk.DataContracts.Response;
using SurpassApiSdk.Exceptions;

namespace Surpass.Import;

internal static class PostResponses
{
    /// <summary>
    /// Runs a create call. An error answer with a permission code stops the import as
    /// AuthorizationForbiddenException; any other error answer comes back as the response's errors.
    /// </summary>
    public static async Task<PostResponseDto> PostAsync(Func<ValueTask<PostResponseModel>> post)
    {
        try
        {
            return MapPostResponse.FromResource(await post().ConfigureAwait(false));
        }
        catch (ResourceException ex) when (ApiErrorCodes.IsPermissionError(ex))
        {
            throw new AuthorizationForbiddenException(ex.Message);
        }
        catch (ResourceException ex)
        {
            return new PostResponseDto { Errors = ex.Errors.Select(x => new ApiHttpErrorDto(x.ErrorCode, x.Message)).ToList() };
        }
    }
}
