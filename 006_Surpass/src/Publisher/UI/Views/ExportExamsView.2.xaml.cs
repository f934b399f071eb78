using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views
{
    /// <summary>
    /// Interaction logic for ExportExamsView.xaml
    /// </summary>
    public partial class ExportExamsView
    {
        public ExportExamsView()
        {
            InitializeComponent();
        }

        // Handles the SizeChanged event for the ListBox
        private void CandidateDetailsStyleListBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Throws InvalidCastException if this handler is attached to anything but a ListBox.
            ListBox listBox = (ListBox)sender;

            // Set a threshold where the orientation changes between horizontal and vertical
            double threshold = 590;

            // Rebuild only on a crossing; each new template replaces the items panel.
            if (WidthThresholdCrossed(e, threshold))
            {
                // Matches the crossing test: a width of exactly 590 gives Vertical.
                Orientation newOrientation = e.NewSize.Width > threshold ? Orientation.Horizontal : Orientation.Vertical;

                // Update the ItemsPanel template with the new orientation
                listBox.ItemsPanel = CreateItemsPanelTemplate(newOrientation);
            }
        }

        /// <summary>
        /// Creates a new ItemsPanelTemplate based on the specified orientation.
        /// </summary>
        /// <param name="orientation">The orientation to use for the template (either Vertical or Horizontal).</param>
        /// <returns>An ItemsPanelTemplate with the specified orientation.</returns>
        private static ItemsPanelTemplate CreateItemsPanelTemplate(Orientation orientation)
        {

            // Define the FrameworkElementFactory for the StackPanel
            FrameworkElementFactory stackPanelFactory = new(typeof(StackPanel));
            // Applied to every StackPanel this template creates.
            stackPanelFactory.SetValue(StackPanel.OrientationProperty, orientation);

            // Create the ItemsPanelTemplate using the factory
            return new ItemsPanelTemplate(stackPanelFactory);
        }

        /// <summary>
        /// Determines whether the width of the new size crosses the specified threshold from either direction.
        /// </summary>
        /// <param name="e">The event arguments containing the size change information.</param>
        /// <param name="threshold">The threshold value to check against.</param>
        /// <returns>True if the width has crossed the threshold; otherwise, false.</returns>
        private static bool WidthThresholdCrossed(SizeChangedEventArgs e, double threshold)
        {
            // A width exactly at the threshold counts as below: 600→590 crosses, 600→700 does not.
            // The first SizeChanged reports a previous width of 0, so starting above the threshold
            // also counts.
            return (e.NewSize.Width > threshold && e.PreviousSize.Width <= threshold) || (e.NewSize.Width <= threshold && e.PreviousSize.Width > threshold);
        }
    }
}
