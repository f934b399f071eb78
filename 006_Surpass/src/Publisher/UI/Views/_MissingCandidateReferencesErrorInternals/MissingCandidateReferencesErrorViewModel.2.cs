/*
 * Backs an error view that lists candidate references and offers a command to copy them to the
 * clipboard.
 */
using CommunityToolkit.Mvvm.Input;
using System.Windows;
using System.Windows.Input;

namespace Surpass.Publisher.UI.Views._MissingCandidateReferencesErrorInternals;

internal class MissingCandidateReferencesErrorViewModel
{
    public MissingCandidateReferencesErrorViewModel(IEnumerable<string> candidateReferences)
    {
        // The text is joined once at construction, one reference per line. An empty sequence gives
        // an empty string.
        CandidateReferencesText = string.Join(Environment.NewLine, candidateReferences);
        CopyTextCommand = new RelayCommand(CopyText);
    }

    public string CandidateReferencesText { get; }

    public ICommand CopyTextCommand { get; }

    private void CopyText() =>
        Clipboard.SetText(CandidateReferencesText);
}
