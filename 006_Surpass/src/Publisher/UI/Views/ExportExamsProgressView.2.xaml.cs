namespace Surpass.Publisher.UI.Views
{
    /// <summary>
    /// Interaction logic for ExportExamsProgressView.xaml
    /// </summary>
    public partial class ExportExamsProgressView
    {
        public ExportExamsProgressView()
        {
            // Loads the XAML markup; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
