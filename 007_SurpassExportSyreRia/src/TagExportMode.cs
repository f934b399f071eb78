namespace Surpass.Export.SyreRia;

public enum TagExportMode
{
    IncludeAll,
    /// <summary>
    /// Keeps only the groups named in GroupsNames.
    /// </summary>
    Customise,
    OmitAll
}
