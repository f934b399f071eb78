/*
 * Code-behind for the item-import view; its filter handler keeps a subject in a filtered list when
 * the filter text appears, ignoring case, in either the subject's name or its reference.
 */
using CommunityToolkit.Mvvm.Input;
using Surpass.Common.Wpf.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views
{
    public partial class ImportItemsView : UserControl
    {
        public ImportItemsView()
        {
            InitializeComponent();
        }

        private void OnSubjectFiltering(FilterItemArgs args)
        {
            var item = (SubjectModel)args.Item;
            args.IsPassed =
                item.Name.Contains(args.FilterText, StringComparison.InvariantCultureIgnoreCase)
             || item.Reference.Contains(args.FilterText, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
