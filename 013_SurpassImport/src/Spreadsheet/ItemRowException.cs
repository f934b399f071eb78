/*
 * Exception for a spreadsheet row that failed, carrying the item name, column header and row
 * number alongside the message.
 */
using System;

namespace Surpass.Import.Spreadsheet;

public class ItemRowException : Exception
{
    public ItemRowException(string itemName, string header, int row, string message) : base(message)
    {
        this.ItemName = itemName;
        this.Header = header;
        this.Row = row;
    }

    public string ItemName { get; }
    public string? Header { get; }
    public int Row { get; }
}
