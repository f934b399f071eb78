using System.Text.Json.Serialization;

namespace Surpass.Export.ExamsHtml;

/// <summary>
/// A candidate's result of one test. Setting the sections makes this result their parent, so a
/// copy made with 'with' and new sections owns them.
/// </summary>
public record TestResult
{
    private TestSectionResult[] _sections = [];

    public long Id { get; init; }

    public string Reference { get; init; } = string.Empty;

    public string Keycode { get; init; } = string.Empty;

    public DateTime SubmittedDateUtc { get; init; }

    public IdNameReference Test { get; init; } = new();

    public IdNameReference TestForm { get; init; } = new();

    public TestCandidate Candidate { get; init; } = new();

    public TestSectionResult[] Sections
    {
        get => _sections;
        init
        {
            _sections = value;
            foreach (var section in value)
            {
                section.Parent = this;
            }
        }
    }
}

public record TestSectionResult
{
    private ItemResult[] _items = [];

    public long Id { get; init; }

    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// Settable after a copy, so a filtered copy of the section owns the items it keeps.
    /// </summary>
    public ItemResult[] Items
    {
        get => _items;
        set
        {
            _items = value;
            foreach (var item in value)
            {
                item.Parent = this;
            }
        }
    }

    [JsonIgnore]
    public TestResult Parent { get; internal set; }
}

public record TestCandidate
{
    public long Id { get; init; }

    public string Reference { get; init; } = string.Empty;

    public string FirstName { get; init; } = string.Empty;

    public string LastName { get; init; } = string.Empty;
}

public record IdNameReference
{
    public long Id { get; init; }

    public string Reference { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;
}
