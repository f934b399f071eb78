/*
 * Groups the version 2 endpoint clients behind one interface, so a caller reaches centres,
 * centre-subject associations, item lists, results, subjects, tests and workflow statuses through
 * its properties.
 */
using Surpass.Api.Abstractions;
using Surpass.Api.Version2;
using Surpass.Api.Version2.Centres;
using Surpass.Api.Version2.CentreSubjectAssociations;
using Surpass.Api.Version2.Results;

namespace Surpass.Api;

public interface ISurpassApiVersion2
{
    ICentreApi Centres { get; }
    ICentreSubjectAssociationApi CentreSubjectAssociations { get; }
    IItemListApi ItemLists { get; }
    IResultApi Results { get; }
    ISubjectApi Subjects { get; }
    Version2.Tests.ITestApi Tests { get; }
    IWorkflowStatusApi WorkflowStatuses { get; }
}
