/*
 * Maps an attached file to its name and to a size in kilobytes, which is looked up in the
 * candidate response XML by file name.
 */
using Result = SurpassApiSdk.DataContracts.ItemResponse.FileResponse;
using System.Xml.Linq;

namespace Surpass.ItemPorting;

internal class MapFileAttachQuestionFile
{
    public static FileAttachQuestionFile FromResource(Result file, string candidateResponseXml)
    {
        return new FileAttachQuestionFile
        {
            Name = file.FileName,
            Size = TryGetFileSize(candidateResponseXml, file.FileName)
        };
    }

    /// <summary>
    /// Takes fileSize from the first document element whose name child equals the file name. No
    /// match, no fileSize or a value that is not an integer gives null.
    /// </summary>
    private static int? TryGetFileSize(string candidateResponseXml, string fileName)
    {
        var documents = XDocument.Parse(candidateResponseXml).Descendants("document");
        return documents
            .Where(doc => doc.Element("name")?.Value == fileName)
            .Select(doc => doc.Element("fileSize")?.Value)
            .FirstOrDefault() is { } fileSize && int.TryParse(fileSize, out int fileSizeInBytes) ? ToKilobytes(fileSizeInBytes) : null;
    }

    private static int ToKilobytes(int bytes)
    {
        // Rounds up, so 1 byte gives 1, 1024 gives 1, 1025 gives 2 and 0 stays 0.
        return (int)Math.Ceiling(bytes / 1024d);
    }
}
