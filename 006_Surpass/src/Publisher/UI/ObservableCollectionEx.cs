using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Surpass.Publisher.UI;

/// <summary>
/// An observable collection that takes many items at once and tells its views with one Reset
/// instead of a notification per item.
/// </summary>
public class ObservableCollectionEx<T> : ObservableCollection<T>
{
    public void Reset(IEnumerable<T> items)
    {
        Items.Clear();
        AddItems(Items.Count, items);
    }

    public void InsertRange(int index, IEnumerable<T> items) => AddItems(index, items);

    public void RemoveRange(int index, int count)
    {
        for (var i = 0; i < count; i++)
        {
            Items.RemoveAt(index);
        }

        OnReset();
    }

    private void AddItems(int index, IEnumerable<T> items)
    {
        foreach (var item in items)
        {
            Items.Insert(index++, item);
        }

        OnReset();
    }

    private void OnReset()
    {
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Count)));
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item[]"));
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}
