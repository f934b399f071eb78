/*
 * Turns test results into HTML file entries. It writes either one index.html covering all tests
 * or, when SeparateFilesPerTest is set, one file per test named by candidate reference or
 * anonymised code. Each document's HTML is minified and followed by its exporter's assets. Names
 * used so far are kept in _fileNames on the instance, so duplicates across one generator's calls
 * get numbered suffixes.
 */
using Surpass.Export.ExamsHtml;
using Surpass.Export.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using CandidateDetailsStyle = Surpass.Publisher.Features.ScriptsHtmlExport.CandidateDetailsStyle;

namespace Surpass.Export.ExamsHtml;

internal class HtmlDocumentGenerator
{
    private readonly HashSet<string> _fileNames = [];

    public FileEntry[] Generate(IEnumerable<TestResult> tests, ExportContext context)
    {
        if (context.Settings.SeparateFilesPerTest)
        {
            return tests
                .SelectMany(x => GenerateSeparateHtmlDocument(x, context))
                .ToArray();
        }

        return GenerateHtmlDocument("index.html", tests, context);
    }

    private static FileEntry[] GenerateHtmlDocument(string fileName, IEnumerable<TestResult> tests, ExportContext context)
    {
        var testResultListExporter = new TestResultListExporter(tests, context);
        testResultListExporter.Export();

        // The HTML file always comes first in the returned array, followed by the assets.
        var htmlFile = testResultListExporter.Result.Html.Minify().AsFileEntry(fileName);
        var assets = testResultListExporter.Result.Assets;

        var result = new List<FileEntry> { htmlFile };
        result.AddRange(assets);

        return result.ToArray();
    }

    private FileEntry[] GenerateSeparateHtmlDocument(TestResult test, ExportContext context)
    {
        var candidateRef = test.Candidate.Reference;

        var settings = context.Settings;
        var anonymisation = context.Anonymisation;

        var fileName = settings.CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous ?
            anonymisation.GetCode(candidateRef, true) :
            candidateRef;

        // The name is registered only after deduplication, so a later test with the same reference
        // gets the next suffix.
        fileName = MakeUnique(fileName);
        _fileNames.Add(fileName);

        return GenerateHtmlDocument($"{fileName}.html", [test], context);
    }

    private string MakeUnique(string fileName)
    {
        var uniqueFileName = fileName;

        // Example: with "R1" and "R1 (1)" already taken, the loop tries "R1 (1)" and then returns
        // "R1 (2)".
        if (!_fileNames.Contains(uniqueFileName))
        {
            return uniqueFileName;
        }

        var counter = 1;

        do
        {
            uniqueFileName = $"{fileName} ({counter++})";
        }
        while (_fileNames.Contains(uniqueFileName));

        return uniqueFileName;
    }
}
