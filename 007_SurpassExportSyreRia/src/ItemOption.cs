/*
 * Describes one answer option as a JSON object whose property names and output order are fixed by
 * attributes, running from id through assistive media, and every property is init-only, so an
 * option's values are set once when it is created.
 */
using System.Text.Json.Serialization;

namespace Surpass.Export.SyreRia;

public record ItemOption
{
    [JsonPropertyName("id")]
    [JsonPropertyOrder(1)]
    public long Id { get; init; }

    [JsonPropertyName("answerColumns")]
    [JsonPropertyOrder(2)]
    public IEnumerable<MultimediaComponent> AnswerColumns { get; init; } = [];

    [JsonPropertyName("label")]
    [JsonPropertyOrder(3)]
    public string? Label { get; init; }

    [JsonPropertyName("correct")]
    [JsonPropertyOrder(4)]
    public bool Correct { get; init; }

    [JsonPropertyName("exclusiveOption")]
    [JsonPropertyOrder(5)]
    public bool ExclusiveOption { get; init; }

    [JsonPropertyName("rationaleText")]
    [JsonPropertyOrder(6)]
    public string? RationaleText { get; init; }

    [JsonPropertyName("assistiveMedia")]
    [JsonPropertyOrder(7)]
    public AssistiveMedia? AssistiveMedia { get; init; }
}
