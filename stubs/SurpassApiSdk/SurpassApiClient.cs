// Stand-in for the server maker's SDK client: synchronous calls to the server's API (version 2,
// under "api/v2/") with Basic authentication and the caller's user agent. Error answers become
// AuthorizationException (401, 403), ResourceException (an answer listing errors) or
// NotFoundException (404).
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using SurpassApiSdk.Controllers.Interfaces;
using SurpassApiSdk.DataContracts.BasicPage;
using SurpassApiSdk.DataContracts.Candidate;
using SurpassApiSdk.DataContracts.Folder;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.ItemList;
using SurpassApiSdk.DataContracts.ItemResponse;
using SurpassApiSdk.DataContracts.Media;
using SurpassApiSdk.DataContracts.Response;
using SurpassApiSdk.DataContracts.Result;
using ItemResource = SurpassApiSdk.DataContracts.Item.ItemResource;
using SurpassApiSdk.Exceptions;
using SurpassApiSdk.Interfaces;
using SurpassApiSdk.Models;

namespace SurpassApiSdk
{
    public class SurpassApiClient : ISurpassApiClient
    {
        /// <summary>
        /// The API's address under the server's address.
        /// </summary>
        public const string ApiPath = "api/v2/";

        internal static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
        {
            Converters = { new JsonStringEnumConverter() },
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        };

        private readonly Uri _apiAddress;
        private readonly AuthenticationHeaderValue _authorization;
        private readonly Controller _controller;
        private HttpClient? _http;

        public SurpassApiClient(string baseUrl, string key, string secret)
        {
            _apiAddress = new Uri(new Uri(baseUrl), ApiPath);
            _authorization = new AuthenticationHeaderValue(
                "Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret)));
            _controller = new Controller(this);
        }

        public UserAgentInfo UserAgent { get; } = new();
        public SurpassApiLanguageKey Language { get; set; }
        public SurpassApiMediaType MediaType { get; set; }
        /// <summary>
        /// Read when the first request is sent.
        /// </summary>
        public bool ValidateSslCertificate { get; set; } = true;

        public IItemListResourceController ItemList => _controller;
        public IBasicPageResourceController BasicPage => _controller;
        public ICandidateResourceController Candidate => _controller;
        public ICentreResourceController Centre => _controller;
        public ICentreSubjectAssociationResourceController CentreSubjectAssociation => _controller;
        public IFolderResourceController Folder => _controller;
        public IItemSetResourceController ItemSet => _controller;
        public IItemResourceController Item => _controller;
        public IItemTagValueResourceController ItemTagValue => _controller;
        public IMediaResourceController Media => _controller;
        public IPermissionResourceController Permission => _controller;
        public IReportResourceController Reports => _controller;
        public IResultResourceController Result => _controller;
        public ISubjectResourceController Subject => _controller;
        public ISummaryResultResourceController SummaryResult => _controller;
        public ITagGroupResourceController TagGroup => _controller;
        public ITagValueResourceController TagValue => _controller;
        public ITestProfileResourceController TestProfile => _controller;
        public ITestScheduleResourceController TestSchedule => _controller;
        public ITestSessionResourceController TestSession => _controller;
        public ITokenCreateResourceController TokenCreate => _controller;
        public IUserResourceController User => _controller;
        public IUserRoleResourceController UserRole => _controller;
        public ITestResourceController Test => _controller;
        public ITaskResourceController Task => _controller;
        public IGeneralTaskResourceController GeneralTask => _controller;
        public IWorkflowStatusResourceController WorkflowStatus => _controller;
        public ITestFormResourceController TestForm => _controller;

        internal HttpResponseMessage Send(HttpMethod method, string path, object? body = null)
        {
            _http ??= new HttpClient(new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = ValidateSslCertificate ? null : (_, _, _, _) => true,
            });
            using var request = new HttpRequestMessage(method, new Uri(_apiAddress, path));
            request.Headers.Authorization = _authorization;
            request.Headers.UserAgent.Add(new ProductInfoHeaderValue(UserAgent.ProductName, UserAgent.ProductVersion));
            if (body is not null)
            {
                request.Content = JsonContent.Create(body, body.GetType(), options: JsonOptions);
            }

            var response = _http.Send(request);
            if (!response.IsSuccessStatusCode)
            {
                throw ToException(response);
            }

            return response;
        }

        internal T Read<T>(HttpMethod method, string path, object? body = null)
        {
            using var response = Send(method, path, body);
            return response.Content.ReadFromJsonAsync<T>(JsonOptions).GetAwaiter().GetResult()!;
        }

        private static Exception ToException(HttpResponseMessage response)
        {
            using (response)
            {
                var text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                var message = $"{(int)response.StatusCode} {response.ReasonPhrase}: {text}";
                if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
                {
                    return new AuthorizationException(message);
                }

                List<ErrorModel>? errors = null;
                try
                {
                    errors = JsonSerializer.Deserialize<PostResponseModel>(text, JsonOptions)?.Errors;
                }
                catch (JsonException)
                {
                }

                return errors is null or { Count: 0 } && response.StatusCode == HttpStatusCode.NotFound
                    ? new NotFoundException(message)
                    : new ResourceException(message, errors ?? new());
            }
        }

        /// <summary>
        /// The resource controllers: each call is one request.
        /// </summary>
        private sealed class Controller : IItemResourceController, IBasicPageResourceController, IMediaResourceController,
            IResultResourceController, ICandidateResourceController, IFolderResourceController, IItemListResourceController,
            ICentreResourceController, ICentreSubjectAssociationResourceController, IItemSetResourceController,
            IItemTagValueResourceController, IPermissionResourceController, IReportResourceController, ISubjectResourceController,
            ISummaryResultResourceController, ITagGroupResourceController, ITagValueResourceController,
            ITestProfileResourceController, ITestScheduleResourceController, ITestSessionResourceController,
            ITokenCreateResourceController, IUserResourceController, IUserRoleResourceController, ITestResourceController,
            ITaskResourceController, IGeneralTaskResourceController, IWorkflowStatusResourceController, ITestFormResourceController
        {
            private readonly SurpassApiClient _client;

            public Controller(SurpassApiClient client) => _client = client;

            PageResponse<ItemResource> IItemResourceController.Get(int id)
                => _client.Read<PageResponse<ItemResource>>(HttpMethod.Get, $"Item/{id}");

            public PostResponseModel Post(ItemInputResource item)
                => _client.Read<PostResponseModel>(HttpMethod.Post, "Item", item);

            public PageResponse<AssistiveMediaResource> GetAssistiveMedia(int itemId, int mediaId)
                => _client.Read<PageResponse<AssistiveMediaResource>>(HttpMethod.Get, $"Item/{itemId}/AssistiveMedia/{mediaId}");

            PageResponse<BasicPageResource> IBasicPageResourceController.Get(int id)
                => _client.Read<PageResponse<BasicPageResource>>(HttpMethod.Get, $"BasicPage/{id}");

            public PageResponse<MediaDetailedResource> GetById(int id)
                => _client.Read<PageResponse<MediaDetailedResource>>(HttpMethod.Get, $"Media/{id}");

            public Stream GetDataById(int id)
            {
                using var response = _client.Send(HttpMethod.Get, $"Media/{id}/Data");
                return new MemoryStream(response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult());
            }

            public PostResponseModel Post(MediaInputResource media)
                => _client.Read<PostResponseModel>(HttpMethod.Post, "Media", media);

            public TimeZonePageResponse<ResultDetailedResource> GetByKeycode(string keycode, bool showItemResponses, bool loadSections, bool skipComputerMarkingItems)
                => _client.Read<TimeZonePageResponse<ResultDetailedResource>>(HttpMethod.Get,
                    $"Result?keycode={Uri.EscapeDataString(keycode)}&showItemResponses={showItemResponses}&loadSections={loadSections}&skipComputerMarkingItems={skipComputerMarkingItems}");

            public PageResponse<ItemResponseDetailResource> GetItemResponse(string keycode, string itemReference)
                => _client.Read<PageResponse<ItemResponseDetailResource>>(HttpMethod.Get,
                    $"Result/ItemResponse?keycode={Uri.EscapeDataString(keycode)}&itemReference={Uri.EscapeDataString(itemReference)}");

            PageResponse<CandidateDetailedResource> ICandidateResourceController.Get(int id)
                => _client.Read<PageResponse<CandidateDetailedResource>>(HttpMethod.Get, $"Candidate/{id}");

            public PostResponseModel Post(FolderInputResource folder)
                => _client.Read<PostResponseModel>(HttpMethod.Post, "Folder", folder);

            public PostResponseModel Post(ItemListCreateResource itemList)
                => _client.Read<PostResponseModel>(HttpMethod.Post, "ItemList", itemList);
        }
    }

    /// <summary>
    /// The product named in the User-Agent header of each request.
    /// </summary>
    public class UserAgentInfo
    {
        public string ProductName { get; set; } = "SurpassApiSdk";
        public string ProductVersion { get; set; } = "1.0";
    }
}
