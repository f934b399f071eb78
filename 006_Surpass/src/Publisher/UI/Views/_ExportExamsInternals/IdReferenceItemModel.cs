/*
 * Immutable pairing of a numeric identifier with its text reference.
 */
namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    public record IdReferenceItemModel(long Id, string Reference);
}
