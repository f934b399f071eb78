/*
 * Exception whose message names the item type with no registered exporter.
 */
namespace Surpass.Export.AdobeInDesign;

public class ExporterNotFoundException(Type itemType) : Exception($"No exporter is registered for items of type {itemType.Name}");
