/*
 * Optional test-form id and submitted-date range for narrowing results.
 */
using JetBrains.Annotations;

namespace Surpass.Api.Version2.Results;

[PublicAPI]
public record ResultFilter(long? TestFormId, DateOnly? SubmittedDateFrom, DateOnly? SubmittedDateTo);
