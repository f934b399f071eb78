/*
 * Init-only record of a status id and a name that defaults to empty.
 */
namespace Surpass.Api.Version2.WorkflowStatuses;

public record WorkflowStatus
{
    public int Id { get; init; }
    public string Name { get; init; } = string.Empty;
}
