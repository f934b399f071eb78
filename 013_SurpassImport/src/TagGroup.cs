namespace Surpass.Import;

/// <summary>
/// Record to store a tag group name, and its values.
/// </summary>
public record TagGroup
{
    private readonly string _name = string.Empty;
    private readonly IEnumerable<string> _tagValues = Array.Empty<string>();
    /// <summary>
    /// Initializes a new instance of the <see cref="TagGroup"/> class.
    /// </summary>
    /// <param name="name">Name of the tag group.</param>
    /// <param name="tagValues">Values within the tag group.</param>
    public TagGroup(string name, IEnumerable<string>? tagValues = default)
    {
        // Exact, case-sensitive matches only. "Learning Outcomes" becomes the singular
        // "LearningOutcome", while "Keyword" becomes the plural "Keywords". Any other name passes
        // through unchanged.
        Name = NormalizeTagGroupName(name);
        // A null value list is stored as empty, so TagValues is never null after construction.
        TagValues = tagValues ?? Array.Empty<string>();
    }

    /// <summary>
    /// Gets or inits the name of the tag group.
    /// </summary>
    public string Name { get => _name; init => _name = value; }
    /// <summary>
    /// Gets or inits the values of the tag group.
    /// </summary>
    public IEnumerable<string> TagValues { get => _tagValues; init => _tagValues = value; }

    /// <summary>
    /// Attempts to normalize a tag group name to the expected format.
    /// </summary>
    /// <param name="name">Name of the tag group.</param>
    /// <returns>Either the original name, or an updated one.</returns>
    private static string NormalizeTagGroupName(string name) => name switch
        {
            "Learning Outcomes" or "LearningOutcome" or "LearningOutcomes" => "LearningOutcome",
            "Units" or "Unit" => "Unit",
            "Keywords" or "Keyword" => "Keywords",
            _ => name,
        };
}
