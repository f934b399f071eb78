/*
 * A null CentreId leaves associations for every centre in the query.
 */
namespace Surpass.Api.Version2.CentreSubjectAssociations;

public record CentreSubjectAssociationFilter(long? CentreId);
