/*
 * User control whose constructor just builds the content declared in its XAML partial.
 */
using System.Windows.Controls;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab;

public partial class PublishItemsTabControl : UserControl
{
    public PublishItemsTabControl() =>
        InitializeComponent();
}
