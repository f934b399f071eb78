/*
 * Builds a spreadsheet-import Subject from an API SubjectReference, copying its Id, Name and
 * Reference into the new object.
 */
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Api.Version2.Subjects;

namespace Surpass.Publisher.UI.Views._ImportItemsInternals;

internal static class MapSubject
{
    public static Subject From(SubjectReference subjectReference) =>
        new()
        {
            Id = subjectReference.Id,
            Name = subjectReference.Name,
            Reference = subjectReference.Reference,
        };
}
