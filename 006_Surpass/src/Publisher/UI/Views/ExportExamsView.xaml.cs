/*
 * Code-behind for a WPF user control that lays out a list box's items side by side when it is
 * wider than 590 units and stacks them when it is narrower. The size-change handler builds a new
 * StackPanel items panel only when a resize crosses that width.
 */
namespace Surpass.Publisher.UI.Views
{
    using Surpass.Publisher.Features.ScriptsHtmlExport;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ExportExamsView.xaml
    /// </summary>
    public partial class ExportExamsView : UserControl
    {
        public ExportExamsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For example, a resize from 600 to 580 switches to vertical, while a resize from 600 to
        /// 620 changes nothing.
        /// </summary>
        private void CandidateDetailsStyleListBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var cdsLbx = (ListBox)sender;
            int widthThreshold = 590;
            if (WidthThresholdCrossed(e, widthThreshold))
            {
                var orientation = e.NewSize.Width > widthThreshold
                    ? Orientation.Horizontal
                    : Orientation.Vertical;
                cdsLbx.ItemsPanel = CreateItemsPanelTemplate(orientation);
            }
        }

        /// <summary>
        /// Builds the panel template in code through FrameworkElementFactory.
        /// </summary>
        private static ItemsPanelTemplate CreateItemsPanelTemplate(Orientation orientation)
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, orientation);
            var template = new ItemsPanelTemplate(panel);
            return template;
        }

        /// <summary>
        /// A width exactly at the threshold counts as below it, which matches the vertical choice
        /// in the handler.
        /// </summary>
        private static bool WidthThresholdCrossed(SizeChangedEventArgs e, double threshold)
        {
            return ((e.NewSize.Width > threshold && e.PreviousSize.Width <= threshold) ||
                    (e.NewSize.Width <= threshold && e.PreviousSize.Width > threshold));
        }
    }
}
