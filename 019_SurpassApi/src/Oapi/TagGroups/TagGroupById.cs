/*
 * Shape returned when a single tag group is fetched by id.
 */
namespace Surpass.Api.Oapi.TagGroups;

public record TagGroupById
{
    public required long Id { get; init; }
    public required string Type
    {
        get; init;
    } = string.Empty;
}
