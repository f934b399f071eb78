/*
 * Replaces the DataGrid's built-in sorting with a custom multi-column sort on the grid's default
 * collection view. Each header click cycles that column through ascending, descending and
 * unsorted. Holding Shift keeps the other columns' sort and adds this one; without Shift, the
 * other columns are cleared. The column's SortMemberPath picks a key selector, which is added to
 * one shared comparer that then becomes the view's CustomSort.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using System.ComponentModel;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    /// <summary>
    /// Lógica de interacción para ItemListView.control.xaml
    /// </summary>
    public partial class ItemListViewControl : UserControl
    {
        /// <summary>
        /// One comparer lives as long as the control does, so Shift-clicks build up keys in it
        /// across sorting events.
        /// </summary>
        private readonly ItemSortComparer _itemSortComparer = new ();

        public ItemListViewControl()
        {
            InitializeComponent();
        }

        private void DataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            var dataGrid = (DataGrid)sender;
            // Marking the event handled stops the DataGrid from applying its own sort.
            e.Handled = true;

            e.Column.SortDirection = GetNextSortDirection(e.Column.SortDirection);

            // Either Shift key being held means this column is added to the existing sort instead
            // of replacing it.
            var expandSorting = Keyboard.IsKeyDown(Key.LeftShift)
                                || Keyboard.IsKeyDown(Key.RightShift);
            if (!expandSorting)
                foreach (var column in dataGrid.Columns)
                    if (column != e.Column)
                        column.SortDirection = null;
            // If the column's path is not one of the known members, its arrow is reset and the
            // view keeps whatever CustomSort it already had.
            var sortSucceeded = TrySetUpItemSortComparer(e.Column, expandSorting);
            if(!sortSucceeded)
            {
                e.Column.SortDirection = null;
                return;
            }

            var view = (ListCollectionView)CollectionViewSource.GetDefaultView(dataGrid.ItemsSource);
            view.CustomSort = _itemSortComparer;
        }

        /// <summary>
        /// Ascending goes to Descending, Descending goes to null, and anything else goes to
        /// Ascending, so a third click shows the column unsorted.
        /// </summary>
        private static ListSortDirection? GetNextSortDirection(ListSortDirection? direction)
        {
            return direction switch
            {
                ListSortDirection.Ascending => ListSortDirection.Descending,
                ListSortDirection.Descending => null,
                _ => ListSortDirection.Ascending,
            };
        }

        private bool TrySetUpItemSortComparer(DataGridColumn columnToSort, bool expandSorting)
        {
            // A plain click starts a fresh sort, so keys from earlier columns are dropped before
            // the new one is added.
            if (!expandSorting)
                _itemSortComparer.ClearProperties();

            var columnSortMemberPath = columnToSort.SortMemberPath;
            var sortDirection = columnToSort.SortDirection;
            // The selectors accept a null row, and the Order members give numeric ranks so the
            // checkbox columns sort by state.
            switch (columnSortMemberPath)
            {
                case nameof(ItemRowModel.IsSelectedOrder):
                    _itemSortComparer.AddProperty<int?>(columnSortMemberPath, x => x?.IsSelectedOrder, sortDirection);
                    break;
                case nameof(ItemRowModel.SurpassId):
                    _itemSortComparer.AddProperty<string>(columnSortMemberPath, x => x?.SurpassId, sortDirection); 
                    break;
                case nameof(ItemRowModel.Name):
                    _itemSortComparer.AddProperty<string>(columnSortMemberPath, x => x?.Name, sortDirection);
                    break;
                case nameof(ItemRowModel.TypeName):
                    _itemSortComparer.AddProperty<string>(columnSortMemberPath, x => x?.TypeName, sortDirection);
                    break;
                case nameof(ItemRowModel.IsScoredOrder):
                    _itemSortComparer.AddProperty<int?>(columnSortMemberPath, x => x?.IsScoredOrder, sortDirection);
                    break;
                case nameof(ItemRowModel.SubjectName):
                    _itemSortComparer.AddProperty<string>(columnSortMemberPath, x => x?.SubjectName, sortDirection);
                    break;
                default:
                    return false;
            };

            return true;
        }
    }
}
