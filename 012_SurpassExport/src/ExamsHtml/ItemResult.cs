using System.Text.Json.Serialization;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.ExamsHtml;

/// <summary>
/// A candidate's result of one item; the question types that the export renders derive from it.
/// </summary>
public record ItemResult
{
    public string Name { get; init; } = string.Empty;

    public ItemTypeKey ItemType { get; init; }

    public string DisplayNumber { get; init; } = string.Empty;

    public string SurpassId { get; init; } = string.Empty;

    public HtmlString HtmlText { get; init; } = string.Empty;

    public HtmlString ItemSetHtmlText { get; init; } = string.Empty;

    public double AwardedMark { get; init; }

    public double AvailableMark { get; init; }

    public bool IsComputerMarking { get; init; }

    public string? Marker { get; init; }

    public bool IsAttempted { get; init; }

    [JsonIgnore]
    public TestSectionResult Parent { get; internal set; }
}

public record OptionsChoiceQuestionResult : ItemResult
{
    public ItemResponseOption[] Options { get; set; } = [];
}

public record EitherOrQuestionResult : OptionsChoiceQuestionResult;

public record MultipleChoiceQuestionResult : OptionsChoiceQuestionResult
{
    public MultipleChoiceQuestionMarkType MarkType { get; init; }
}

public record MultipleResponseQuestionResult : OptionsChoiceQuestionResult
{
    public MultipleResponseQuestionMarkType MarkType { get; init; }

    public ItemResponseOptionCombination[] Combination { get; set; } = [];
}

public record EssayQuestionResult : ItemResult
{
    public string[] ResponseTextAreas { get; init; } = [];
}

public record FileAttachQuestionResult : ItemResult
{
    public FileAttachQuestionFile[] Files { get; init; } = [];
}

/// <summary>
/// Size is in kilobytes, null when the response does not give it.
/// </summary>
public record FileAttachQuestionFile
{
    public string Name { get; init; } = string.Empty;

    public int? Size { get; init; }
}

public record ItemResponseOption
{
    public int Id { get; init; }

    public string Label { get; init; } = string.Empty;

    public bool Correct { get; init; }

    public bool IsSelected { get; init; }

    public HtmlString HtmlText { get; init; } = string.Empty;

    public double? WeightedMark { get; init; }
}

/// <summary>
/// The mark given when exactly these options are selected.
/// </summary>
public record ItemResponseOptionCombination
{
    public double Mark { get; init; }

    public int[] OptionIds { get; init; } = [];
}

/// <summary>
/// How a multiple choice response is marked: as a whole, or by the weighted mark of each option.
/// </summary>
public enum MultipleChoiceQuestionMarkType
{
    ResponseLevel,

    OptionLevel
}

/// <summary>
/// How a multiple response is marked: by the combinations of options that score, or by the
/// weighted mark of each option.
/// </summary>
public enum MultipleResponseQuestionMarkType
{
    ResponseLevel,

    OptionLevel
}
