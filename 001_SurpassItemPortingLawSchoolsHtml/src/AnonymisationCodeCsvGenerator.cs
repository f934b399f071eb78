/*
 * Builds an in-memory UTF-8 CSV file that pairs each candidate reference with its anonymisation
 * code. Generate calls GenerateContent, which writes a separator hint line, a header row and one
 * row per code in input order. Generate then encodes the text and forces a .csv extension on the
 * given name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using JetBrains.Annotations;
using Surpass.Export.Packaging;

namespace Surpass.Export.ExamsHtml
{
    /// <summary>
    /// Generates a csv file of the candidates' anonymisation codes.
    /// </summary>
    [PublicAPI]
    internal class AnonymisationCodeCsvGenerator
    {
        private const char _separator = ',';

        public InMemoryFile Generate(string fileName, IEnumerable<AnonymisationCode> codes)
        {
            var content = GenerateContent(codes);
            var bytes = Encoding.UTF8.GetBytes(content);
            fileName = Path.ChangeExtension(fileName, "csv");

            return new InMemoryFile(fileName, bytes);
        }

        private static string GenerateContent(IEnumerable<AnonymisationCode> codes)
        {
            var builder = new StringBuilder();

            // The first line names the comma as delimiter, for spreadsheet programs that read a
            // sep= line.
            builder.AppendLine($"sep={_separator}");

            AppendRow(builder, "CandidateRef", "AnonymisationCode");

            foreach (var code in codes)
            {
                AppendRow(builder, code.CandidateRef, code.Code);
            }

            // TrimEnd drops the newline left by the last AppendLine, so the file does not end with
            // an empty line.
            var content = builder.ToString().TrimEnd();

            return content;
        }

        private static void AppendRow(StringBuilder builder, params string[] cells)
        {
            builder.AppendLine(string.Join(_separator, cells));
        }
    }
}
