/*
 * Records for API responses: an optional numeric Id plus error code and message pairs, with Errors
 * defaulting to an empty sequence.
 */
#nullable enable

using System.Collections.Generic;

namespace Surpass.Import;

public record ApiHttpErrorDto(int ErrorCode, string Message);

public record PostResponseDto
{
    public long? Id { get; init; }
    public IEnumerable<ApiHttpErrorDto> Errors { get; init; } = [];
}

public record ResponseDto()
{
    public IEnumerable<ApiHttpErrorDto> Errors { get; init; } = [];
};
