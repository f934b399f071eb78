/*
 * Positional record pairing a numeric Id with a Reference string, compared by value.
 */
namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab;

public record IdReferenceItemModel(long Id, string Reference);
