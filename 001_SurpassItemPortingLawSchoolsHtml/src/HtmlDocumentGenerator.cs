/*
 * Turns test results into HTML file entries, either one combined index.html or one document per
 * test named after the candidate. Each document is exported, minified and returned together with
 * its asset files. Names used for per-test documents are remembered on the instance so later tests
 * get distinct names.
 */
using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.LawSchoolsHtml
{
    internal class HtmlDocumentGenerator
    {
        /// <summary>
        /// Holds every per-test name issued by this instance, across all Generate calls; the
        /// index.html path never adds to it.
        /// </summary>
        private readonly HashSet<string> _fileNames = new();
    
        public FileEntry[] Generate(IEnumerable<TestResult> tests, ExportContext context)
        {
            return context.Settings.SeparateFilesPerTest
                ? tests.SelectMany(x => GenerateSeparateHtmlDocument(x, context)).ToArray()
                : GenerateHtmlDocument("index.html", tests, context);
        }

        private static FileEntry[] GenerateHtmlDocument(string fileName, IEnumerable<TestResult> tests, ExportContext context)
        {
            var exporter = new TestResultListExporter(tests, context);
            exporter.Export();

            var htmlFile = exporter.Result.Html
                .Minify()
                .AsFileEntry(fileName);

            var files = new List<FileEntry> { htmlFile };
            files.AddRange(exporter.Result.Assets);

            return files.ToArray();
        }

        /// <summary>
        /// The name comes from the candidate reference, or from its anonymised code in fully
        /// anonymous mode. It is then made unique and recorded before the document is built.
        /// </summary>
        private FileEntry[] GenerateSeparateHtmlDocument(TestResult test, ExportContext context)
        {
            var fileName = test.Candidate.Reference;

            var settings = context.Settings;
            var anonymisation = context.Anonymisation;

            fileName = settings.CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous
                ? anonymisation.GetCode(fileName, true) 
                : fileName;

            fileName = MakeUnique(fileName);

            _fileNames.Add(fileName);

            return GenerateHtmlDocument(fileName + ".html", new[] { test }, context);
        }

        /// <summary>
        /// Returns the name unchanged if it is unused. Otherwise it appends a counter starting at
        /// 1: if "Smith" and "Smith (1)" are taken, the result is "Smith (2)". It does not record
        /// the name; the caller does.
        /// </summary>
        private string MakeUnique(string fileName)
        {
            var originalFileName = fileName;

            if (!_fileNames.Contains(fileName))
                return fileName;

            var uniqueIdentifier = 1;

            do
            {
                fileName = $"{originalFileName} ({uniqueIdentifier++})";
            }
            while (_fileNames.Contains(fileName));

            return fileName;
        }
    }
}
