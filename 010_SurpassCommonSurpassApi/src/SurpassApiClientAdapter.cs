/*
 * Exposes a concrete SurpassApiClient through both the SDK's client interface and the extended
 * interface that adds item list access. Every member forwards directly to the wrapped client and
 * adds no logic or caching of its own.
 */
using SurpassApiSdk;
using SurpassApiSdk.Controllers.Interfaces;
using SurpassApiSdk.Interfaces;
using SurpassApiSdk.Models;

namespace Surpass.Common.SurpassApi;

public sealed class SurpassApiClientAdapter : ISurpassApiClient, IExtendedPrimarySurpassApiClient
{
    /// <summary>
    /// The one wrapped client, supplied by the factory and never replaced.
    /// </summary>
    private readonly SurpassApiClient _inner;

    public SurpassApiClientAdapter(SurpassApiClient inner)
    {
        _inner = inner;
    }

    /// <summary>
    /// Implements the extended interface; PrimarySurpassApi reaches this property through its
    /// ExtendedClient cast when posting item lists.
    /// </summary>
    public IItemListResourceController ItemList => _inner.ItemList;

    /// <summary>
    /// The setter writes straight to the inner client, so a language change here applies to every
    /// later request made through that client.
    /// </summary>
    public SurpassApiLanguageKey Language
    {
        get => _inner.Language;
        set => _inner.Language = value;
    }

    /// <summary>
    /// Writes through to the inner client in the same way as Language.
    /// </summary>
    public SurpassApiMediaType MediaType
    {
        get => _inner.MediaType;
        set => _inner.MediaType = value;
    }

    public IBasicPageResourceController BasicPage => _inner.BasicPage;

    public ICandidateResourceController Candidate => _inner.Candidate;

    public ICentreResourceController Centre => _inner.Centre;

    public ICentreSubjectAssociationResourceController CentreSubjectAssociation => _inner.CentreSubjectAssociation;

    public IFolderResourceController Folder => _inner.Folder;

    public IItemSetResourceController ItemSet => _inner.ItemSet;

    public IItemResourceController Item => _inner.Item;

    public IItemTagValueResourceController ItemTagValue => _inner.ItemTagValue;

    public IMediaResourceController Media => _inner.Media;

    public IPermissionResourceController Permission => _inner.Permission;

    public IReportResourceController Reports => _inner.Reports;

    public IResultResourceController Result => _inner.Result;

    public ISubjectResourceController Subject => _inner.Subject;

    public ISummaryResultResourceController SummaryResult => _inner.SummaryResult;

    public ITagGroupResourceController TagGroup => _inner.TagGroup;

    public ITagValueResourceController TagValue => _inner.TagValue;

    public ITestProfileResourceController TestProfile => _inner.TestProfile;

    public ITestScheduleResourceController TestSchedule => _inner.TestSchedule;

    public ITestSessionResourceController TestSession => _inner.TestSession;

    public ITokenCreateResourceController TokenCreate => _inner.TokenCreate;

    public IUserResourceController User => _inner.User;

    public IUserRoleResourceController UserRole => _inner.UserRole;

    public ITestResourceController Test => _inner.Test;

    public ITaskResourceController Task => _inner.Task;

    public IGeneralTaskResourceController GeneralTask => _inner.GeneralTask;

    public IWorkflowStatusResourceController WorkflowStatus => _inner.WorkflowStatus;

    public ITestFormResourceController TestForm => _inner.TestForm;

    /// <summary>
    /// Also writes through, so turning validation off here changes it on the wrapped SDK client
    /// itself.
    /// </summary>
    public bool ValidateSslCertificate
    {
        get => _inner.ValidateSslCertificate;
        set => _inner.ValidateSslCertificate = value;
    }
}
