/*
 * Copies a subject API resource's id, name and reference into the export subject model.
 */
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Spreadsheet;

public static class MapSubject
{
    public static Subject FromResource(SubjectOapiResource resource) =>
        new()
        {
            Id = resource.Id,
            Name = resource.Name,
            Reference = resource.Reference
        };
}
