/*
 * Copies an API subject's Reference and Name into a new Subject; no Id is set.
 */
using Surpass.Api.Oapi.Items;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public static class MapSubject
{
    public static Subject From(Api.Oapi.Items.Subject subject) =>
        new()
        {
            Reference = subject.Reference,
            Name = subject.Name
        };
}
