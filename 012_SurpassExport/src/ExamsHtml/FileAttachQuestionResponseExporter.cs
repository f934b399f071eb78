/*
 * Renders a file-attach question's uploaded files as a four-column table and returns one
 * FileAttachQuestionFileEntry per file for packaging. Each file gets a relative path under the
 * settings' assets folder, built from the exam keycode or, under full anonymity, an anonymised
 * candidate code. The same path is split into file name and folder for display and is also used as
 * the download link. With no files, a single placeholder row of N/A cells is rendered and the
 * entry list stays empty.
 */
using Surpass.Export.Packaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CandidateDetailsStyle = Surpass.Publisher.Features.ScriptsHtmlExport.CandidateDetailsStyle;

namespace Surpass.Export.ExamsHtml;

internal class FileAttachQuestionResponseExporter(FileAttachQuestionResult source, ExportContext context) :
    HtmlExporter<FileAttachQuestionResult>(source, context)
{
    private string ExamKeycode => Source.Parent.Parent.Keycode;

    private long SectionId => Source.Parent.Id;

    private string CandidateRef => Source.Parent.Parent.Candidate.Reference;

    protected override HtmlExportResult ExportOverride()
    {
        // Entries are added inside the Select below while the row markup is built. Because
        // arguments are evaluated first, the list is filled before the HtmlExportResult
        // constructor receives it.
        var fileEntries = new List<FileAttachQuestionFileEntry>(Source.Files.Count());

        // The size column shows "-" when no size is recorded, otherwise the raw value with a KB
        // suffix.
        return new HtmlExportResult((HtmlString)@$"<table class=""file-attach-table"">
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

            return $@"<tr>
    <td>
        {Path.GetFileName(fileEntry.RelativePath)}
    </td>
    <td>
        \{Path.GetDirectoryName(fileEntry.RelativePath)}\
    </td>
    <td>
        {(!fileSource.Size.HasValue ? "-" : $"{fileSource.Size.Value}KB")}
    </td>
    <td>
        <a href=""{fileEntry.RelativePath}"" target=""_blank"">Click here</a>
    </td>
</tr>";
        })) : @"<tr>
    <td class=""absent-candidate-files"">No candidate files</td>
    <td>N/A</td>
    <td>N/A</td>
    <td>N/A</td>
</tr>")}
    </tbody>
</table>", [@".file-attach-table, 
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
}"],
            fileEntries);
    }

    private FileAttachQuestionFileEntry GetFileAttachFileEntry(FileAttachQuestionFile fileSource, int index)
    {
        var code = ExamKeycode;

        // Under full anonymity the folder and file-name prefix use the anonymised code, while the
        // entry still records the real ExamKeycode.
        if (Settings.CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous)
        {
            code = Anonymisation.GetCode(CandidateRef, true);
        }

        // Example: code "K1", section 5, display number 3 and file "a.pdf" give "K1_5_3_a.pdf"
        // inside AssetsPath/K1.
        var fileName = $"{code}_{SectionId}_{Source.DisplayNumber}_{fileSource.Name}";

        return new FileAttachQuestionFileEntry(Path.Combine(Settings.AssetsPath, code, fileName), ExamKeycode, Source.SurpassId, index);
    }
}
