namespace Surpass.Publisher.Features.Publish;

/// <summary>
/// Common settings for links and tags between items for Spreadsheet and LawSchool output formats
/// </summary>
public record TagGroupsSettings
{
    public TagExportMode ExportMode { get; set; }
    public IEnumerable<string> GroupsNames { get; set; }

    /// <summary>
    /// GroupsNames starts empty, not null; ExportMode keeps its enum default.
    /// </summary>
    public TagGroupsSettings()
    {
        GroupsNames = [];
    }
}
