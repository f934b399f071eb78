using System.Text.Json.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Point starts as a new HotspotPoint, so it is not null unless set so.
/// </summary>
public record HotspotZonePoint
{
    /// <summary>
    /// Zone point order in list.
    /// </summary>
    [JsonPropertyOrder(1)]
    [JsonPropertyName("order")]
    public int Order { get; init; }

    /// <summary>
    /// X,y coordinates of the zone point.
    /// </summary>
    [JsonPropertyOrder(2)]
    [JsonPropertyName("point")]
    public HotspotPoint Point { get; init; } = new();
}
