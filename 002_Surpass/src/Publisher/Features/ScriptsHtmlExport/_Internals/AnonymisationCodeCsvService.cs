/*
 * Writes and reads the anonymisation CSV that maps candidate references to anonymisation codes.
 * The template and the parser share an optional "sep=" first line and the exact two-column header
 * CandidateRef,AnonymisationCode.
 */
using Surpass.Export.ExamsHtml;
using System.IO;
using System.Text;

namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

internal static class AnonymisationCodeCsvService
{
    public static Stream GenerateTemplate()
    {
        // The first line is the separator hint that spreadsheet programs read; the encoded bytes
        // carry no byte-order mark.
        var content = "sep=,\r\nCandidateRef,AnonymisationCode";
        var stream = new MemoryStream(Encoding.UTF8.GetBytes(content));
        stream.Seek(0, SeekOrigin.Begin);
        return stream;
    }

    public static async Task<IEnumerable<AnonymisationCode>> ParseAsync(string anonymisationCsv)
    {
        // anonymisationCsv is a file path, not CSV text.
        using var csvReader = new StreamReader(anonymisationCsv);

        var line = await csvReader.ReadLineAsync().ConfigureAwait(false);

        // A sep= line is skipped without checking which separator it names.
        if (line != null && line.StartsWith("sep="))
        {
            line = await csvReader.ReadLineAsync().ConfigureAwait(false);
        }

        var headers = line?.Split(',');

        // Header matching is exact and case-sensitive. An empty file gives a null line and fails
        // here.
        if (headers == null || headers.Length != 2 || headers[0] != "CandidateRef" || headers[1] != "AnonymisationCode")
        {
            throw new AppException(AppErrorCode.Validation,
                "CSV must only contain 'CandidateRef' and 'AnonymisationCode' columns and contain data in the rows of both these two columns. Separator must be a comma");
        }

        var codes = new List<AnonymisationCode>();
        while (!csvReader.EndOfStream)
        {
            line = await csvReader.ReadLineAsync().ConfigureAwait(false);
            // Lines are split on every comma with no quoting, so a value containing a comma gives
            // three fields and rejects the file. Values are not trimmed, and a blank line also
            // fails. A file holding only the header returns an empty list.
            var fields = line?.Split(',') ?? Array.Empty<string>();

            if (fields.Length != 2 ||
                string.IsNullOrWhiteSpace(fields[0]) ||
                string.IsNullOrWhiteSpace(fields[1]))
            {
                throw new AppException(AppErrorCode.Validation,
                    "CSV must only contain 'CandidateRef' and 'AnonymisationCode' columns and contain data in the rows of both these two columns. Separator must be a comma");
            }

            codes.Add(new(fields[0], fields[1]));
        }
        return codes;
    }
}
