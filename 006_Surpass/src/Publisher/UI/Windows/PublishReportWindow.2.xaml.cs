namespace Surpass.Publisher.UI.Windows
{
    /// <summary>
    /// Interaction logic for PublishReportWindow.xaml
    /// </summary>
    public partial class PublishReportWindow
    {
        public PublishReportWindow()
        {
            // Loads the XAML markup; run before using any named element.
            InitializeComponent();
        }
    }
}
