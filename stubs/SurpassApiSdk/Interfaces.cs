// Stand-in for the server maker's SDK client interfaces: the client and its resource controllers.
// Only the controllers' called methods are declared; controllers that nothing calls stay empty.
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
using SurpassApiSdk.Models;

namespace SurpassApiSdk.Interfaces
{
    public interface ISurpassApiClient
    {
        SurpassApiLanguageKey Language { get; set; }
        SurpassApiMediaType MediaType { get; set; }
        bool ValidateSslCertificate { get; set; }
        IBasicPageResourceController BasicPage { get; }
        ICandidateResourceController Candidate { get; }
        ICentreResourceController Centre { get; }
        ICentreSubjectAssociationResourceController CentreSubjectAssociation { get; }
        IFolderResourceController Folder { get; }
        IItemSetResourceController ItemSet { get; }
        IItemResourceController Item { get; }
        IItemTagValueResourceController ItemTagValue { get; }
        IMediaResourceController Media { get; }
        IPermissionResourceController Permission { get; }
        IReportResourceController Reports { get; }
        IResultResourceController Result { get; }
        ISubjectResourceController Subject { get; }
        ISummaryResultResourceController SummaryResult { get; }
        ITagGroupResourceController TagGroup { get; }
        ITagValueResourceController TagValue { get; }
        ITestProfileResourceController TestProfile { get; }
        ITestScheduleResourceController TestSchedule { get; }
        ITestSessionResourceController TestSession { get; }
        ITokenCreateResourceController TokenCreate { get; }
        IUserResourceController User { get; }
        IUserRoleResourceController UserRole { get; }
        ITestResourceController Test { get; }
        ITaskResourceController Task { get; }
        IGeneralTaskResourceController GeneralTask { get; }
        IWorkflowStatusResourceController WorkflowStatus { get; }
        ITestFormResourceController TestForm { get; }
    }
}

namespace SurpassApiSdk.Controllers.Interfaces
{
    public interface IItemResourceController
    {
        PageResponse<ItemResource> Get(int id);
        PostResponseModel Post(ItemInputResource item);
        PageResponse<AssistiveMediaResource> GetAssistiveMedia(int itemId, int mediaId);
    }

    public interface IBasicPageResourceController
    {
        PageResponse<BasicPageResource> Get(int id);
    }

    public interface IMediaResourceController
    {
        PageResponse<MediaDetailedResource> GetById(int id);
        /// <summary>
        /// The media file's bytes; the caller disposes the stream.
        /// </summary>
        Stream GetDataById(int id);
        PostResponseModel Post(MediaInputResource media);
    }

    public interface IResultResourceController
    {
        /// <summary>
        /// The result of the test taken with the keycode. Its sections and items come with
        /// showItemResponses (with each item's response) or loadSections (without).
        /// </summary>
        TimeZonePageResponse<ResultDetailedResource> GetByKeycode(string keycode, bool showItemResponses, bool loadSections, bool skipComputerMarkingItems);
        PageResponse<ItemResponseDetailResource> GetItemResponse(string keycode, string itemReference);
    }

    public interface ICandidateResourceController
    {
        PageResponse<CandidateDetailedResource> Get(int id);
    }

    public interface IFolderResourceController
    {
        PostResponseModel Post(FolderInputResource folder);
    }

    public interface IItemListResourceController
    {
        PostResponseModel Post(ItemListCreateResource itemList);
    }

    public interface ICentreResourceController { }
    public interface ICentreSubjectAssociationResourceController { }
    public interface IItemSetResourceController { }
    public interface IItemTagValueResourceController { }
    public interface IPermissionResourceController { }
    public interface IReportResourceController { }
    public interface ISubjectResourceController { }
    public interface ISummaryResultResourceController { }
    public interface ITagGroupResourceController { }
    public interface ITagValueResourceController { }
    public interface ITestProfileResourceController { }
    public interface ITestScheduleResourceController { }
    public interface ITestSessionResourceController { }
    public interface ITokenCreateResourceController { }
    public interface IUserResourceController { }
    public interface IUserRoleResourceController { }
    public interface ITestResourceController { }
    public interface ITaskResourceController { }
    public interface IGeneralTaskResourceController { }
    public interface IWorkflowStatusResourceController { }
    public interface ITestFormResourceController { }
}

namespace SurpassApiSdk.Models
{
    /// <summary>
    /// The answers' language; the program only passes it through.
    /// </summary>
    public enum SurpassApiLanguageKey
    {
    }

    /// <summary>
    /// The answers' format; the program only passes it through.
    /// </summary>
    public enum SurpassApiMediaType
    {
    }
}
