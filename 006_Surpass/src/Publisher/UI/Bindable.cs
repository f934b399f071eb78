using System.Collections.ObjectModel;

namespace Surpass.Publisher.UI;

/// <summary>
/// Rows handed to a grid: a collection that tells the views bound to it when it changes.
/// </summary>
public class Bindable<T>(IEnumerable<T> items) : ObservableCollection<T>(items)
{
}
