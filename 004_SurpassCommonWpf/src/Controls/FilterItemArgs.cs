/*
 * Passes one item and its filter text to a filter handler, which writes its verdict back through
 * IsPassed.
 */
namespace Surpass.Common.Wpf.Controls;

public class FilterItemArgs
{
	public object Item { get; }
	public string FilterText { get; }
	// INFO: 条件に合致するかどうかを true/false で渡す
	public bool IsPassed { get; set; } = true;

	public FilterItemArgs(object item, string filterText)
	{
		Item = item;
		FilterText = filterText;
	}
}
