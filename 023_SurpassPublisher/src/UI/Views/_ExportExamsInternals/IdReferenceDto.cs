/*
 * Pairs a numeric id with its reference text for the lookup lists.
 */
namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public record IdReferenceDto(long Id, string Reference);
