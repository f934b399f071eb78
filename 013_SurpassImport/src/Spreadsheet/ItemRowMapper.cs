/*
 * Base mapper that turns one worksheet row into an Item by pairing each header with the cell in
 * the same position. It fills the fields that every item type shares: name, folder, media, source
 * materials, tools, tag groups and stem text. Derived mappers call this Map first and then walk
 * the same row again for their own columns, so each layer sees the item already filled in by the
 * layer below.
 */
using ClosedXML.Excel;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Base class for mapping a row in a spreadsheet to a strongly typed <see cref="Item"/>, utilising some predefined column mappings
/// for cases where an exact match is made.
/// </summary>
/// <typeparam name="T">The implementation of <see cref="Item"/> that will be produced.</typeparam>
public abstract class ItemRowMapper<T> : IRowMapper<T> where T : Item, new()
{
    /// <summary>
    /// Separator for cells that hold several values, such as media lists and tag values.
    /// </summary>
    protected const char Delimiter = '|';

    public virtual T Map(IList<string> headers, IXLRow row)
    {
        var item = new T();

        for (int i = 0; i < headers.Count; i++)
        {
            var header = headers[i];
            // ClosedXML cells are 1-based, so header 0 lines up with column 1.
            var cell = row.Cell(i + 1);

            // Empty cells are skipped, which leaves the item's defaults in place.
            if (cell.IsEmpty())
            {
                continue;
            }

            try
            {
                switch (header)
                {
                    case "Item Name":
                        if (cell.TryGetString(out var name))
                            item.Name = name;
                        break;
                    case "Folder":
                        // A folder name that is only whitespace leaves Folder unset.
                        if (cell.TryGetString(out var folderName))
                            if (!string.IsNullOrWhiteSpace(folderName))
                                item.Folder = new(folderName);
                        break;
                    case "Media":
                        item.MediaItems = GetMedia(cell);
                        break;
                    case "Source Materials":
                        item.SourceMaterials = GetMedia(cell);
                        break;
                    default:
                        // Checking tool columns
                        if (ColumnPatterns.Tools().IsMatch(header))
                        {
                            item.Tools.Add(GetTool(header, cell));
                        }
                        // Checking tag columns
                        else if (ColumnPatterns.Tags().IsMatch(header))
                        {
                            item.TagGroups.Add(GetTagGroup(header, cell));
                        }
                        // Checking stem (question text) components
                        else if (ColumnPatterns.QuestionText().IsMatch(header))
                        {
                            if (cell.TryGetString(out var stemComponent))
                            {
                                // For example, 'Question Text 3' writes StemComponents[2].
                                var p = GetStemPosition(header);
                                item.StemComponents[p] = stemComponent!;
                            }
                        }

                        break;
                }
            } catch(Exception e)
            {
                // A failure in any column becomes an ItemRowException that carries whatever Name
                // the columns to its left have already set.
                throw new ItemRowException(item.Name, header, row.RowNumber(), e.Message);
            }
        }

        return item;
    }

    private static IList<RawMediaReference> GetMedia(IXLCell cell)
    {
        cell.TryGetString(out var value);

        // Empty pieces are dropped, so 'a.png||b.png' yields two references.
        return value!.Split(Delimiter, StringSplitOptions.RemoveEmptyEntries)
            .Select(x => new RawMediaReference(x))
            .ToArray() ?? [];
    }

    private static TagGroup GetTagGroup(string header, IXLCell cell)
    {
        var match = ColumnPatterns.Tags().Match(header);
        if (match is { Success: true, Groups.Count: >= 2 })
        {
            cell.TryGetString(out var value);
            // Unlike media, empty pieces are kept: header 'Tags_Topic' with the value 'x||y' gives
            // group 'Topic' with the values 'x', '' and 'y'.
            return new TagGroup(match.Groups[1].Value, ((string)value!).Split(Delimiter));
        }
        throw new FormatException($"Invalid tag header format: '{header}'");
    }

    private static ItemTool GetTool(string header, IXLCell cell)
    {
        var match = ColumnPatterns.Tools().Match(header);
        // The captured tool name is parsed into ToolType ignoring case; a name the enum lacks
        // throws a FormatException.
        if (match is { Success: true, Groups.Count: >= 2 } && Enum.TryParse<ToolType>(match.Groups[1].Value, true, out var value))
        {
            cell.TryGetString(out var toolValue);
            return new ItemTool(value, (string)toolValue!);
        }
        throw new FormatException($"Invalid tool header format: '{header}'");
    }

    private static int GetStemPosition(string header)
    {
        var match = ColumnPatterns.QuestionText().Match(header);

        if (match is { Success: true } && int.TryParse(match.Groups[1].Value, out var pos))
        {
            // Header numbers are 1-based while the stem index is 0-based.
            return pos - 1;
        }
        throw new FormatException($"Invalid question text header format: '{header}'");
    }
}
