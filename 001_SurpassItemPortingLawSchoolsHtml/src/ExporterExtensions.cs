/*
 * Extension methods that run a set of exporters through validation and export, check messages for
 * error-level entries, and merge each exporter's result into one HTML string, one CSS sequence and
 * one asset sequence. Exporters without an ExportResult add no CSS or assets.
 */
using Surpass.Export.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.ExamsHtml
{
    internal static class ExporterExtensions
    {
        public static void ValidateSources(this IEnumerable<IExporter> exporters)
        {
            foreach (var exporter in exporters)
            {
                // An exception from one exporter stops the loop, so later exporters are not
                // validated.
                exporter.ValidateSource();
            }
        }

        public static void ExportAll(this IEnumerable<IExporter> exporters)
        {
            foreach (var exporter in exporters)
            {
                exporter.Export();
            }            
        }

        public static bool HasError(this IEnumerable<ErrorMessage> messages)
        {
            return messages.Any(x => x.Level == ErrorLevel.Error);
        }

        public static string SelectAllHtml(this IEnumerable<IExporter> exporters)
        {
            // A missing result still adds an empty entry to the join, so two exporters with the
            // second lacking Html yield the first HTML followed by a trailing newline.
            return string.Join(Environment.NewLine, exporters.Select(x => x.ExportResult?.Html ?? (HtmlString)string.Empty));
        }

        public static IEnumerable<string> SelectAllCss(this IEnumerable<IExporter> exporters)
        {
            // SelectMany is deferred, so ExportResult is read when the sequence is enumerated, not
            // when this method is called.
            return exporters.SelectMany(x => x.ExportResult?.Css ?? []);
        }

        public static IEnumerable<FileEntry> SelectAllAssets(this IEnumerable<IExporter> exporters)
        {
            return exporters.SelectMany(x => x.ExportResult?.Assets ?? []);
        }
    }    
}
