/*
 * Renders one file-attach question result as an HTML table with one row per attached file, giving
 * its name, folder, size and a link, plus the CSS that styles that table. While each row is built,
 * a matching file entry is recorded, and these entries are returned with the HTML so the linked
 * files can be placed at the paths the links point to. With no files, a single "No candidate
 * files" row is emitted instead.
 */
using Surpass.ItemPorting.Packaging;
using System.IO;
using System.Net;

namespace Surpass.ItemPorting.LawSchoolsHtml
{
    internal class FileAttachQuestionResponseExporter : HtmlExporter<FileAttachQuestionResult>
    {
        public FileAttachQuestionResponseExporter(FileAttachQuestionResult source, ExportContext context) : base(source, context) { }

        /// <summary>
        /// The exam keycode is read two levels up from the question result, and the section id one
        /// level up.
        /// </summary>
        private string ExamKeycode => Source.Parent.Parent.Keycode;
        private long SectionId => Source.Parent.Id;
        private string CandidateRef => Source.Parent.Parent.Candidate.Reference;
        protected override HtmlExportResult ExportOverride()
        {
            // This list is filled only as a side effect of the Select inside string.Join below.
            // The interpolated string is fully built before the constructor receives the list, so
            // the list is complete when it is passed.
            var fileEntries = new List<FileAttachQuestionFileEntry>(Source.Files.Count());
            return new HtmlExportResult(
            @$"<table class=""file-attach-table"">
    <tbody>
        <tr>
            <th>File</th>
            <th>Location</th>
            <th>Size</th>
            <th>Download</th>
        </tr>
        {(Source.Files.Any() ? string.Join(Environment.NewLine, Source.Files.Select((fileSource, index) => 
        {
            var fileEntry = GetFileAttachFileEntry(fileSource, index);
            fileEntries.Add(fileEntry);
            return @$"<tr>
    <td>
        {WebUtility.HtmlEncode(Path.GetFileName(fileEntry.RelativePath))}
    </td>
    <td>
        \{WebUtility.HtmlEncode(Path.GetDirectoryName(fileEntry.RelativePath))}\
    </td>
    <td>
        {(fileSource.Size is null ? "-" : $"{fileSource.Size.Value}KB")}
    </td>
    <td>
        <a href=""{WebUtility.HtmlEncode(fileEntry.RelativePath)}"" target=""_blank"">Click here</a>
    </td>
</tr>";
        })) : 
        @"<tr>
    <td class=""absent-candidate-files"">No candidate files</td>
    <td>N/A</td>
    <td>N/A</td>
    <td>N/A</td>
</tr>")}
    </tbody>
</table>",
                new[]
                {
    @".file-attach-table, 
.file-attach-table th, 
.file-attach-table td {
    border: 1px solid black;
    border-collapse: collapse;
}

.file-attach-table th, 
.file-attach-table td {
    padding: 4px 10px;
    text-align: left;
    font-weight: normal;
}

.file-attach-table th:first-child, 
.file-attach-table td:first-child {
    width: 50%;
}

.file-attach-table th:nth-child(2), 
.file-attach-table td:nth-child(2) {
    width: 25%;
}

.file-attach-table th:nth-child(3), 
.file-attach-table td:nth-child(3), 
.file-attach-table th:nth-child(4), 
.file-attach-table td:nth-child(4) {
    width: 12.5%;
}

.file-attach-table .absent-candidate-files {
    font-style: italic;
}"
                },
                fileEntries);
        }

        /// <summary>
        /// Builds the asset path a link points to: AssetsPath/ref/ref_section_displayNumber_name.
        /// For example, keycode ABC, section 7, display number 3 and file notes.pdf give
        /// AssetsPath/ABC/ABC_7_3_notes.pdf.
        /// </summary>
        private FileAttachQuestionFileEntry GetFileAttachFileEntry(FileAttachQuestionFile fileSource, int index)
        {
            var refValue = ExamKeycode;

            var settings = Settings;
            var anonymisation = Anonymisation;

            // This value is captured before any anonymisation, so the entry's second value stays
            // the exam keycode even when refValue is replaced below.
            var candidateRef = refValue;

            // In fully anonymous mode, both the folder and the file-name prefix use the anonymised
            // code of the candidate reference instead of the keycode.
            refValue = settings.CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous
                ? anonymisation.GetCode(CandidateRef, true)
                : refValue;

            var fileName = $"{refValue}_{SectionId}_{Source.DisplayNumber}_{fileSource.Name}";
            var relativePath = Path.Combine(settings.AssetsPath, refValue, fileName);

            // The index is the file's position within Source.Files, which ties the entry to its
            // table row.
            return new FileAttachQuestionFileEntry(relativePath, candidateRef, Source.SurpassId, index);
        }
    }
}
