namespace Surpass.Api.Oapi.TagGroups;

/// <summary>
/// Details of a <see cref="TagValue" />.
/// </summary>
public record TagValue(string Name);
