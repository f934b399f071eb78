/*
 * Copies an OAPI subject resource's id, name and reference into the exported Subject model.
 */
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

public class MapSubject
{
    public static Subject FromResource(SubjectOapiResource resource)
    {
        return new Subject
        {
            Id = resource.Id,
            Name = resource.Name,
            Reference = resource.Reference
        };
    }
}
