/*
 * Reads the non-public DataGridOwner property of a wrapped DataGridRow by reflection, caching the
 * PropertyInfo in a static field shared by every instance.
 */
using System.Reflection;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls;

internal class DataGridRowInternalApi
{
    private static PropertyInfo? _dataGridOwnerProperty;

    private readonly DataGridRow _row;

    public DataGridRowInternalApi(DataGridRow row)
    {
        _row= row;
    }

    public DataGrid? DataGridOwner
    {
        get
        {
            // The lookup runs once, on the first read.
            _dataGridOwnerProperty ??= typeof(DataGridRow).GetProperty("DataGridOwner", BindingFlags.Instance | BindingFlags.NonPublic);
            return (DataGrid?)_dataGridOwnerProperty!.GetValue(_row);
        }
    }
}
