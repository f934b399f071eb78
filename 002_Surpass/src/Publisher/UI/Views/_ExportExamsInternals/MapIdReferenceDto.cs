/*
 * Copies the Id and Reference of an API IdReference into a new IdReferenceDto.
 */
using Surpass.Api.Version2;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

internal static class MapIdReferenceDto
{
    public static IdReferenceDto From(IdReference idReference) =>
        new(idReference.Id, idReference.Reference);
}
