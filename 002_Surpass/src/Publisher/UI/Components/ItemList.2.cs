/*
 * Holds an item list's id, reference, parent subject name and items for display.
 */
namespace Surpass.Publisher.UI.Components;

public class ItemList 
{
  public int Id { get; init; }

  public string Reference { get; init; } = string.Empty;

  public string ParentSubjectName { get ; init; } = string.Empty;

  public IEnumerable<ItemListItem> Items { get; init; } = [];
}
