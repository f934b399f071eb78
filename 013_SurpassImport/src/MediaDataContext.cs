/*
 * Uploads a media file to the API and reports the created id and any errors. The file name decides
 * the payload: HTML files are read as text into Html, anything else as raw bytes into Image, so
 * exactly one of the two is set.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Response;
using SurpassApiSdk.DataContracts.Media;
using SurpassApiSdk.Models;

namespace Surpass.Import;

public class MediaDataContext : IMediaDataContext
{
    private readonly SurpassApis _api;

    public MediaDataContext(ISurpassApisFactory apisFactory)
    {
        _api = apisFactory.Create();
    }

    public async Task<PostResponseDto> CreateMediaAsync(
        Stream media,
        string name,
        string subjectReference,
        CancellationToken ct)
    {
        var isHtml = IsHtml(name);
        var inputResource = new MediaInputResource
        {
            Name = name,
            Image = isHtml ? null : await ReadAllBytesAsync(media, ct).ConfigureAwait(false),
            Html = !isHtml ? null : await ReadHtmlAsync(media, ct).ConfigureAwait(false),
        };

        var post = await _api.Media.PostMediaAsync(inputResource, ct).ConfigureAwait(false);

        return new PostResponseDto
        {
            Id = post.Id,
            Errors = post.Errors?.Select(x => new ApiHttpErrorDto(x.ErrorCode, x.Message)) ?? [],
        };
    }

    /// <summary>
    /// Ordinal, case-sensitive substring test on the extension, so .html and .xhtml match but .HTML
    /// does not.
    /// </summary>
    private static bool IsHtml(string mediaName)
        => Path.GetExtension(mediaName).Contains("html");

    private static async Task<string> ReadHtmlAsync(Stream stream, CancellationToken ct)
    {
        // Defaults to UTF-8 but honours a byte order mark, and leaves the caller's stream open for
        // the caller to dispose.
        using var reader = new StreamReader(stream, new System.Text.UTF8Encoding(false), detectEncodingFromByteOrderMarks: true, leaveOpen: true);
        return await reader.ReadToEndAsync(ct).ConfigureAwait(false);
    }

    private static async Task<byte[]> ReadAllBytesAsync(Stream stream, CancellationToken ct)
    {
        // A MemoryStream with an accessible buffer is copied directly; other streams are drained
        // in 81920-byte chunks.
        if (stream is MemoryStream ms && ms.TryGetBuffer(out var seg))
            return seg.ToArray();

        using var buffer = new MemoryStream();
        await stream.CopyToAsync(buffer, 81920, ct).ConfigureAwait(false);
        return buffer.ToArray();
    }
}
