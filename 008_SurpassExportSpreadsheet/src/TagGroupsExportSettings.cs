using System;
using System.Collections.Generic;

namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Settings for exporting tag groups data to a spreadsheet.
/// </summary>
public record TagGroupsExportSettings
{
    /// <summary>
    /// Gets or sets the tag export mode.
    /// </summary>
    public TagExportMode ExportMode { get; set; }

    /// <summary>
    /// Gets or sets the names of the tag groups to export.
    /// </summary>
    /// <remarks>
    /// If this value is null or empty, all tag groups in the database will be exported.
    /// </remarks>
    public IEnumerable<string> GroupsNames { get; set; } = Array.Empty<string>();

}
