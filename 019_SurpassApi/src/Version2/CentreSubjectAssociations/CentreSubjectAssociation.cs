/*
 * Links one centre to one subject, each given as an IdReference.
 */
namespace Surpass.Api.Version2.CentreSubjectAssociations;

public record CentreSubjectAssociation(IdReference Centre, IdReference Subject);
