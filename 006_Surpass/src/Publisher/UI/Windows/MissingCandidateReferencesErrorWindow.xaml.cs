/*
 * Shows the list of missing candidate references in an error window.
 */
using System.Windows;

namespace Surpass.Publisher.UI.Windows;

public partial class MissingCandidateReferencesErrorWindow : Window
{
    public MissingCandidateReferencesErrorWindow(IEnumerable<string> missingCandidateReferences)
    {
        InitializeComponent();

        // This call must follow InitializeComponent, which is what assigns the named
        // PART_ErrorView element.
        PART_ErrorView.Initialize(missingCandidateReferences);
    }
}
