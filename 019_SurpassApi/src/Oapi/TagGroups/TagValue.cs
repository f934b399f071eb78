/*
 * Positional record holding the name of one tag value in tag group listings.
 */
namespace Surpass.Api.Oapi.TagGroups;

public record TagValue(string Name);
