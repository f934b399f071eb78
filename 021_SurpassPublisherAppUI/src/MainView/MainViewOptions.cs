/*
 * Options that MainViewModel reads to decide whether the publish-test tab exists.
 */
namespace Surpass.Publisher.App.UI.MainView;

public class MainViewOptions
{
    public bool IsPublishTestTabVisible { get; set; }
}
