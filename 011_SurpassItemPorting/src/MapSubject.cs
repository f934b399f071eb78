/*
 * Copies a subject resource's Id, Name and Reference into a new Subject without changing them.
 */
namespace Surpass.ItemPorting;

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
