/*
 * Presents candidate references as text with one reference per line, and offers a command that
 * copies all of that text to the clipboard.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace Surpass.Publisher.UI.Views._MissingCandidateReferencesErrorInternals
{
    internal class MissingCandidateReferencesErrorViewModel
    {
        public MissingCandidateReferencesErrorViewModel(IEnumerable<string> candidateReferences)
        {
            // The text is built once here, so later changes to the source sequence are not
            // reflected.
            CandidateReferencesText = string.Join(
                Environment.NewLine,
                candidateReferences);

            CopyTextCommand = new RelayCommand(CopyText);
        }

        public string CandidateReferencesText { get; }

        public ICommand CopyTextCommand { get; }

        private void CopyText() => Clipboard.SetText(CandidateReferencesText);
    }
}
