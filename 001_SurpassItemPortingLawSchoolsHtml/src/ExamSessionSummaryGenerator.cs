/*
 * Builds an in-memory UTF-8 CSV summary of an exam session, with one row per test: keycode,
 * candidate first name, last name and reference. Output starts with a sep= hint and a header row,
 * trailing whitespace is trimmed, and the name gets a .csv extension. Each cell passes through
 * EscapeCell before the cells are joined.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using JetBrains.Annotations;
using Surpass.Export.Packaging;

namespace Surpass.Export.ExamsHtml
{
    [PublicAPI]
    internal class ExamSessionSummaryGenerator
    {
        private const char _separator = ',';

        public InMemoryFile Generate(string fileName, IEnumerable<TestResult> tests)
        {
            var content = GenerateContent(tests);
            var bytes = Encoding.UTF8.GetBytes(content);
            fileName = Path.ChangeExtension(fileName, "csv");

            return new InMemoryFile(fileName, bytes);
        }

        private static string GenerateContent(IEnumerable<TestResult> tests)
        {
            var builder = new StringBuilder();

            builder.AppendLine($"sep={_separator}");

            AppendRow(builder, "Keycode", "First Name", "Last Name", "Candidate Ref");

            foreach (var test in tests)
            {
                AppendRow(builder, test.Keycode, test.Candidate.FirstName, test.Candidate.LastName, test.Candidate.Reference);
            }

            var content = builder.ToString().TrimEnd();

            return content;
        }

        private static void AppendRow(StringBuilder builder, params string[] cells)
        {
            builder.AppendLine(string.Join(_separator, Array.ConvertAll(cells, EscapeCell)));
        }

        private static string EscapeCell(string cell)
        {
            // A cell is quoted only if it contains a comma, a double quote or a line break, and
            // inner quotes are doubled, so a"b becomes "a""b". A null cell is returned as null,
            // which string.Join writes as an empty field.
            if (cell == null || cell.IndexOfAny(new[] { _separator, '"', '\r', '\n' }) < 0)
            {
                return cell;
            }

            return "\"" + cell.Replace("\"", "\"\"") + "\"";
        }
    }
}
