/*
 * Extends the item mapper with question scoring and seeding fields, reading Total Mark, Seed Usage
 * Count, Seed P Value and Item Purpose in a second pass over the row after the base mapping.
 */
using ClosedXML.Excel;
using ItemPurpose = Surpass.Export.ItemPurpose;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Base class for mapping a row in a spreadsheet to a strongly typed <see cref="Item"/>, utilising some predefined column mappings
/// for cases where an exact match is made.
/// </summary>
public abstract class QuestionRowMapper<T> : ItemRowMapper<T> where T : Question, new()
{
    public override T Map(IList<string> headers, IXLRow row)
    {
        var question = base.Map(headers, row);

        for (int i = 0; i < headers.Count; i++)
        {
            var header = headers[i];
            var cell = row.Cell(i + 1);

            if (cell.IsEmpty())
            {
                continue;
            }

            try
            {
                switch (header)
                {
                    case "Total Mark":
                        // A cell that does not read as an integer leaves Mark unchanged rather
                        // than failing the row.
                        if (cell.TryGetInt(out var allMarks))
                            question.Mark = allMarks;
                        break;

                    case "Seed Usage Count":
                        if (cell.TryGetInt(out var seedUsageCount))
                            question.SeedUsageCount = seedUsageCount;
                        break;

                    case "Seed P Value":
                        if (cell.TryGetFloat(out var pValue))
                            question.SeedPValue = pValue;
                        break;

                    case "Item Purpose":
                        if (cell.TryGetString(out var itemPurpose))
                        {
                            // Item Purpose is the only column here that rejects a bad value: names
                            // are matched to the enum ignoring case, and anything else throws,
                            // which the catch turns into an ItemRowException for the row.
                            if (Enum.TryParse<ItemPurpose>((string)itemPurpose!, true, out var purpose))
                                question.ItemPurpose = purpose;
                            else
                                throw new FormatException($"Invalid 'Item Purpose' value: '{itemPurpose}'");
                        }
                        break;
                }
            } catch(Exception e)
            {
                // Wrapped with the same name, header and row details as in the base mapper.
                throw new ItemRowException(question.Name, header, row.RowNumber(), e.Message);
            }
        }

        return question;
    }
}
