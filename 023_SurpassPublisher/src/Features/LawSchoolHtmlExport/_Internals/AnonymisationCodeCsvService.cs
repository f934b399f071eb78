/*
 * Writes and reads the CSV that maps candidate references to anonymisation codes. GenerateTemplate
 * returns a UTF-8 stream with a "sep=," hint line and the header row. ParseAsync accepts that hint
 * line if present, requires the exact header, then turns each data row into an AnonymisationCode.
 */
using System.Text;
using Surpass.ItemPorting.LawSchoolsHtml;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

internal static class AnonymisationCodeCsvService {
    public static Stream GenerateTemplate()
    {
        var content = "sep=," + "\r\n" +
        "CandidateRef,AnonymisationCode";

        var stream = new MemoryStream(Encoding.UTF8.GetBytes(content));
        stream.Seek(0, SeekOrigin.Begin);

        return stream;
    }

    public static async Task<IEnumerable<AnonymisationCode>> ParseAsync(string anonymisationCsv)
    {
        using var csvReader = new StreamReader(anonymisationCsv);

        var line = await csvReader.ReadLineAsync()
            .ConfigureAwait(false);

        // Skipping the separator hint lets a filled-in template from GenerateTemplate parse.
        if (line?.StartsWith("sep=") == true)
        {
            line = await csvReader.ReadLineAsync()
            .ConfigureAwait(false);

        }

        var headers = line?.Split(',');

        // The header match is exact and case-sensitive. An empty file gives null headers and is
        // rejected.
        if (headers is not { Length: 2 } || headers[0] != "CandidateRef" || headers[1] != "AnonymisationCode")
        {
            throw new AppException(AppErrorCode.BadValue, "CSV must only contain 'CandidateRef' and 'AnonymisationCode' columns and contain data in the rows of both these two columns. Separator must be a comma");
        }

        var codes = new List<AnonymisationCode>();

        while (!csvReader.EndOfStream)
        {
            line = await csvReader.ReadLineAsync()
                .ConfigureAwait(false);

            // Rows are split on every comma with no quote handling, so a value containing a comma
            // gives more than two fields and is rejected, as is a blank line.
            var row = line?.Split(',') ?? Array.Empty<string>();
            if (row.Length != 2 || string.IsNullOrWhiteSpace(row[0]) || string.IsNullOrWhiteSpace(row[1]))
            {
                throw new AppException(AppErrorCode.BadValue, "CSV must only contain 'CandidateRef' and 'AnonymisationCode' columns and contain data in the rows of both these two columns. Separator must be a comma");
            }

            codes.Add(new AnonymisationCode(row[0], row[1]));
        }

        // Rows are kept in file order, and duplicate candidate references are not checked here.
        return codes;
    }
}
