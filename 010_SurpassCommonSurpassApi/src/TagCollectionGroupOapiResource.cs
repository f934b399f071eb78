/*
 * Carries only the numeric id of a tag collection group.
 */
namespace Surpass.Common.SurpassApi;

public record TagCollectionGroupOapiResource
{
    public long Id { get; init; }
}
