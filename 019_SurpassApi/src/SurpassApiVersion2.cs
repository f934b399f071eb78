using Surpass.Api.Version2;
using Surpass.Api.Version2.Centres;
using Surpass.Api.Version2.CentreSubjectAssociations;
using Surpass.Api.Version2.Results;
using Surpass.Api.Version2.Tests;
using Surpass.Api.Version2.Subjects;

namespace Surpass.Api;

/// <summary>
/// Surpass API version 2.
/// </summary>
public class SurpassApiVersion2 : ISurpassApiVersion2
{
    /// <summary>
    /// Creates the Surpass API version 2 instance.
    /// </summary>
    /// <param name="clientFactory">HTTP client factory.</param>
    /// <param name="rateLimiter">Requests rate limiter.</param>
    public SurpassApiVersion2(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
    {
        // Every endpoint group shares this factory and rate limiter, so the pacing limit covers
        // all version 2 calls made through this instance together rather than each group on its
        // own.
        Centres = new CentreApi(clientFactory, rateLimiter);
        CentreSubjectAssociations = new CentreSubjectAssociationApi(clientFactory, rateLimiter);
        ItemLists = new ItemListApi(clientFactory, rateLimiter);
        Results = new ResultApi(clientFactory, rateLimiter);
        Subjects = new SubjectApi(clientFactory, rateLimiter);
        Tests = new TestApi(clientFactory, rateLimiter);
        // Workflow statuses also act as the login access check, because their response carries the
        // server time zone.
        WorkflowStatuses = new WorkflowStatusApi(clientFactory, rateLimiter);
    }

    /// <summary>
    /// Centres.
    /// </summary>
    public ICentreApi Centres { get; }

    /// <summary>
    /// Centre - Subject associations.
    /// </summary>
    public ICentreSubjectAssociationApi CentreSubjectAssociations { get; }

    /// <summary>
    /// Item lists.
    /// </summary>
    public IItemListApi ItemLists { get; }

    /// <summary>
    /// Results.
    /// </summary>
    public IResultApi Results { get; }

    /// <summary>
    /// Subjects.
    /// </summary>
    public ISubjectApi Subjects { get; }

    /// <summary>
    /// Tests.
    /// </summary>
    public ITestApi Tests { get; }

    /// <summary>
    /// Workflow statuses.
    /// </summary>
    public IWorkflowStatusApi WorkflowStatuses { get; }
}
