// Stand-in for the server maker's SDK answer envelopes: a page of resources, a page with the
// server's time zone, and the answer to a post.
using System.Text.Json.Serialization;

namespace SurpassApiSdk.DataContracts.Response
{
    public class PageResponse<T>
    {
        public int Count { get; set; }
        public List<T> Response { get; set; } = new();
    }

    public class TimeZonePageResponse<T> : PageResponse<T>
    {
        [JsonPropertyName("serverTimeZone")]
        public string TimeZone { get; set; }
    }

    public class PostResponseModel
    {
        public int? Id { get; set; }
        public List<ErrorModel> Errors { get; set; }
    }

    public class ErrorModel
    {
        public int ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
