/*
 * Pages through centre-subject associations that match a filter, using skip and take offsets.
 */
using Surpass.Api.Abstractions;

namespace Surpass.Api.Version2.CentreSubjectAssociations;

public interface ICentreSubjectAssociationApi
{
    Task<ApiV2Response<CentreSubjectAssociation>> GetAsync(
        CentreSubjectAssociationFilter filter, int skip, int take,
        CancellationToken ct);
}
