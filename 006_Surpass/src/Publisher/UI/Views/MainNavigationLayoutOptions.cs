/*
 * The navigation layout reads this option to decide whether to create the publish test tab.
 */
namespace Surpass.Publisher.UI.Views;

public class MainNavigationLayoutOptions
{
	public bool IsPublishTestTabVisible { get; set; }
}
