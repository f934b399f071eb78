/*
 * Code-behind for the missing candidate references error view. Initialize sets the DataContext to
 * a model built from the given references, so the bindings have no data until it is called.
 */
using Surpass.Publisher.UI.Views._MissingCandidateReferencesErrorInternals;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

/// <summary>
/// Interaction logic for MissingCandidateReferencesErrorView.xaml
/// </summary>
public partial class MissingCandidateReferencesErrorView : UserControl
{
	public MissingCandidateReferencesErrorView()
	{
		InitializeComponent();
	}

	public void Initialize(IEnumerable<string> candidateReferences)
	{
		DataContext = new MissingCandidateReferencesErrorViewModel(candidateReferences);
	}
}
