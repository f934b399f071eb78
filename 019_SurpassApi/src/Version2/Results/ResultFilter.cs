/*
 * Optional criteria for a results query; a null member adds no condition.
 */
namespace Surpass.Api.Version2.Results;

public record ResultFilter(
    long? TestFormId,
    DateOnly? SubmittedDateFrom,
    DateOnly? SubmittedDateTo
);
