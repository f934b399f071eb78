/*
 * Builds the error window from its XAML, then hands the missing candidate references to its
 * embedded error view.
 */
using System.Collections.Generic;
using System.Windows;

namespace Surpass.Publisher.UI.Windows;

public partial class MissingCandidateReferencesErrorWindow
{
    public MissingCandidateReferencesErrorWindow(IEnumerable<string> missingCandidateReferences)
    {
        InitializeComponent();

        PART_ErrorView.Initialize(missingCandidateReferences);
    }
}
