namespace Surpass.Common.SurpassApi;

/// <summary>
/// Wraps the item operation API representation of a (multiple) options choice question.
/// </summary>
public record OptionsChoiceQuestionOapiResource : ItemOapiResource
{
    /// <summary>
    /// The collection of answer options.
    /// </summary>
    public AnswerOptionOapiResource[] AnswerOptions { get; init; } = [];
}
