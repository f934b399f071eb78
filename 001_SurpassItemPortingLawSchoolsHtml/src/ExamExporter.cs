/*
 * Turns test results into a file package. The tests are normalised first and then passed, with an
 * ExportContext built from the settings, to HtmlDocumentGenerator. Its HTML entries are packaged
 * with an exam session summary CSV. A CSV of anonymisation codes is added when at least one code
 * is set. Normalisation can drop computer-marked items and removes sections left with no items.
 * The ExportResult carries an empty item report array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Surpass.Export.Packaging;

namespace Surpass.Export.ExamsHtml
{
    /// <summary>
    /// Exports test results into a package of HTML documents, an exam session
    /// summary and, when provided, the anonymisation codes of the candidates.
    /// </summary>
    [PublicAPI]
    public class ExamExporter
    {
        public ExportResult ExportExams(
            IEnumerable<TestResult> tests,
            ExportSettings settings)
        {
            var context = new ExportContext(settings);

            // NormalizeExams returns an array, so the HTML generator and the summary both read the
            // same normalised tests.
            tests = NormalizeExams(tests, settings);

            var htmlDocuments = new HtmlDocumentGenerator()
                .Generate(tests, context);
            List<FileEntry> files =
            [
                .. htmlDocuments,
                GenerateExamSessionSummary(tests),
            ];

            // With no codes, the package holds only the HTML documents and the summary.
            if (settings.AnonymisationCodes.Any())
            {
                files.Add(GenerateAnonymisationCodeCsv(context));
            }

            var package = new FilePackage(files);

            return new ExportResult(package, Array.Empty<ItemExportReport>());
        }

        private static FileEntry GenerateExamSessionSummary(IEnumerable<TestResult> tests)
        {
            return new ExamSessionSummaryGenerator()
                .Generate("Exam_session_summary.csv", tests);
        }

        private static FileEntry GenerateAnonymisationCodeCsv(ExportContext context)
        {
            return new AnonymisationCodeCsvGenerator()
                .Generate("Anonymisation_codes.csv", context.Settings.AnonymisationCodes);
        }

        private static TestResult[] NormalizeExams(
            IEnumerable<TestResult> tests,
            ExportSettings settings)
        {
            // Sections are filtered after ApplySettings, so a section whose items were all
            // computer marked is dropped. A test can end up with no sections at all.
            return tests
                .Select(test => test with
                {
                    Sections = test.Sections
                        .Select(section => ApplySettings(section, settings))
                        .Where(HasItems)
                        .ToArray()
                })
                .ToArray();
        }

        private static TestSectionResult ApplySettings(
            TestSectionResult section,
            ExportSettings settings)
        {
            if (!settings.SuppressComputerMarkedItems)
                return section;

            // The with expression yields a separate record, so assigning Items below leaves the
            // caller's section unchanged.
            var result = section with { };
            var items = new List<ItemResult>();
            items.AddRange(section.Items.Where(item => !item.IsComputerMarking));
            result.Items = items.ToArray();

            return result;
        }

        private static bool HasItems(TestSectionResult section)
        {
            return section.Items.Length != 0;
        }
    }
}
