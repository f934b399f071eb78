namespace Surpass.ItemPorting.SyreRia
{
    using Surpass.ItemPorting.SyreRia.Serialization;

    /// <summary>
    /// Holds the serialized scoring data for an options based item.
    /// </summary>
    public record ItemOptionsScoringExportResult(ResprocessingType Scoring);
}
