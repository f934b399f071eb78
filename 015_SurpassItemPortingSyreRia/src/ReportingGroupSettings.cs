/*
 * Describes one reporting group by ident and title and ties it to a single tag group name and tag
 * value name.
 */
namespace Surpass.Export.SyreRia;

/// <summary>
/// All four properties are required, so an instance cannot be created without them, and none
/// changes after initialization.
/// </summary>
public record ReportingGroupSettings {
    private readonly string ident;

    private readonly string title;

    private readonly string tagGroupName;

    private readonly string tagValueName;

    public required string Ident {
        get => ident;
        init => ident = value;
    }

    public required string Title {
        get => title;
        init => title = value;
    }

    public required string TagGroupName {
        get => tagGroupName;
        init => tagGroupName = value;
    }

    public required string TagValueName {
        get => tagValueName;
        init => tagValueName = value;
    }
}
