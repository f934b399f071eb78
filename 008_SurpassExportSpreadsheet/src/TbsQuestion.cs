/*
 * A question record type that adds no members to Question.
 */
namespace Surpass.Export.Spreadsheet;

public record TbsQuestion : Question
{
}
