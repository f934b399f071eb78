/*
 * Turns one attached file into a name and a size, looking the size up in the candidate response
 * XML by file name.
 */
using SurpassApiSdk.DataContracts.ItemResponse;
using System;
using System.Linq;
using System.Xml.Linq;

namespace Surpass.Export.ExamsHtml;

internal class MapFileAttachQuestionFile
{
    public static FileAttachQuestionFile FromResource(FileResponse file, string candidateResponseXml)
        => new FileAttachQuestionFile
        {
            Name = file.FileName,
            Size = TryGetFileSize(candidateResponseXml, file.FileName)
        };

    private static int? TryGetFileSize(string candidateResponseXml, string fileName)
    {
        // The first document whose name matches supplies fileSize; no match, no fileSize or a
        // non-integer value gives null.
        if (int.TryParse(XDocument.Parse(candidateResponseXml)
            .Descendants("document")
            .Where(doc => doc.Element("name")?.Value == fileName)
            .Select(doc => doc.Element("fileSize")?.Value)
            .FirstOrDefault(), out var bytes))
        {
            return ToKilobytes(bytes);
        }

        return null;
    }

    /// <summary>
    /// Rounds up, so 1500 bytes gives 2, 1024 gives 1 and 0 stays 0.
    /// </summary>
    private static int ToKilobytes(int bytes)
        => (int)Math.Ceiling(bytes / 1024d);
}
