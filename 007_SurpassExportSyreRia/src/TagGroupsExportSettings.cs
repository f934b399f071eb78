namespace Surpass.Export.SyreRia;

/// <summary>
/// Which tag groups go into the items' QTI metadata.
/// </summary>
public record TagGroupsExportSettings
{
    public TagExportMode ExportMode { get; set; }

    /// <summary>
    /// The groups to keep when ExportMode is Customise.
    /// </summary>
    public IEnumerable<string> GroupsNames { get; set; } = [];
}
