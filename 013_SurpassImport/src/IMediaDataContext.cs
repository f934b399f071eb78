/*
 * Uploads a media stream under a name to a subject, returning the post response.
 */
namespace Surpass.Import;

public interface IMediaDataContext
{
    Task<PostResponseDto> CreateMediaAsync(Stream media, string name, string subjectReference, CancellationToken ct);
}
