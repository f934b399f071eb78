/*
 * Copies a subject's reference and name from the API shape into the tab's Subject.
 */
namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab;

public static class MapSubject
{
    public static Subject From(Api.Oapi.Items.Subject subject)
    {
        return new Subject
        {
            Reference = subject.Reference,
            Name = subject.Name,
        };
    }
}
