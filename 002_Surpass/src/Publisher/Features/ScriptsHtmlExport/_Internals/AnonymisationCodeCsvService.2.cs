/*
 * Builds and parses the two-column CSV that pairs candidate references with anonymisation codes.
 * GenerateTemplate returns an in-memory header-only template. ParseAsync reads a CSV back,
 * tolerating the "sep=," hint line that the template writes first. It rejects the whole file on
 * the first header or row that does not match.
 */
using System.Foundation.Errors;
using System.Text;
using Surpass.Export.ExamsHtml;
using Surpass.Export.Spreadsheet;

namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

internal static class AnonymisationCodeCsvService
{
    public static Stream GenerateTemplate()
    {
        // The leading "sep=," line is a spreadsheet separator hint, and ParseAsync skips it.
        var template = "sep=,\r\nCandidateRef,AnonymisationCode";

        var contentStream = new MemoryStream(Encoding.UTF8.GetBytes(template));
        // A freshly constructed MemoryStream is already at position 0, so this seek only makes
        // that explicit for callers.
        contentStream.Seek(0, SeekOrigin.Begin);
        return contentStream;
    }

    public static async Task<IEnumerable<AnonymisationCode>> ParseAsync(string anonymisationCsv)
    {
        // The StreamReader(string) constructor treats the argument as a file path and opens that
        // file, not the CSV text itself.
        using var csvReader = new StreamReader(anonymisationCsv);
        var header = await csvReader.ReadLineAsync().ConfigureAwait(false);
        if (header?.StartsWith("sep=") == true)
        {
            header = await csvReader.ReadLineAsync().ConfigureAwait(false);
        }
        var searationTokens = header?.Split(',');
        // The list pattern needs exactly two tokens in this order with exact case and no trimming,
        // so "CandidateRef, AnonymisationCode" fails because of its space. A missing header (null)
        // fails too.
        if (searationTokens is not [ "CandidateRef", "AnonymisationCode"])
        {
            throw new AppException(
                AppErrorCode.Validation,
                "CSV must only contain 'CandidateRef' and 'AnonymisationCode' columns and " +
                "contain data in the rows of both these two columns. " +
                "Separator must be a comma");
        }
        var codes = new List<AnonymisationCode>();
        while (!csvReader.EndOfStream)
        {
            var line = await csvReader.ReadLineAsync().ConfigureAwait(false);
            // A blank line splits into one empty token, so it fails the check below. For example,
            // "C1,X9" passes, but "C1,X9,extra" and "C1," both throw.
            var r = line?.Split(',') ?? Array.Empty<string>();
            static bool IsEmptyOrWhiteSpace(string item) => string.IsNullOrWhiteSpace(item);
            if (r.Length != 2 || IsEmptyOrWhiteSpace(r[0]) || IsEmptyOrWhiteSpace(r[1]))
            {
                throw new AppException(
                    AppErrorCode.Validation,
                    "CSV must only contain 'CandidateRef' and 'AnonymisationCode' columns and " +
                    "contain data in the rows of both these two columns. " +
                    "Separator must be a comma");
            }
            codes.Add(new AnonymisationCode(r[0], r[1]));
        }

        return codes;
    }
}
