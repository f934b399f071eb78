/*
 * Base for exporters that build an HTML result from a source object, with optional child
 * exporters. Export validates first and throws if the log has an error. It then calls ExportAll on
 * the sub-exporters and only afterwards calls ExportOverride, so derived classes run after their
 * children. Sub-exporters are created lazily once and reused for both validation and export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Surpass.Export.ExamsHtml
{
    [PublicAPI]
    internal abstract class HtmlExporter<TSource>
        : IExporter
        where TSource : class
    {
        private IReadOnlyList<IExporter> _subExporters;
        private bool _sourceIsValidated;

        public virtual TSource? Source { get; }

        object? IExporter.Source => Source;

        public ExportContext Context { get; }

        public ExportSettings Settings => Context.Settings;

        public AnonymisationProvider Anonymisation =>
            Context.Anonymisation;

        public virtual HtmlExportResult? Result { get; private set; }

        HtmlExportResult? IExporter.ExportResult => Result;

        public IEnumerable<ErrorMessage> ValidationLog { get; protected set; } =
            Array.Empty<ErrorMessage>();

        protected abstract HtmlExportResult ExportOverride();

        protected HtmlExporter(
            TSource? source,
            ExportContext context)
        {
            Source = source;
            Context = context;
        }

        protected IReadOnlyList<IExporter> SubExporters =>
            _subExporters ??= GetSubExporters().ToList();

        protected virtual IEnumerable<IExporter> GetSubExporters()
        {
            return Array.Empty<IExporter>();
        }

        public virtual void ValidateSource()
        {
            // Validation runs at most once per instance. Later calls, including the one inside
            // Export, reuse the stored log.
            if (_sourceIsValidated)
                return;

            SubExporters.ValidateSources();

            // The log is built only from the sub-exporters' entries. Derived classes can add their
            // own through the protected setter.
            ValidationLog = SubExporters
                .SelectMany(x => x.ValidationLog)
                .ToArray();

            _sourceIsValidated = true;
        }

        public void Export()
        {
            ValidateSource();

            if (ValidationLog.HasError())
            {
                throw new InvalidOperationException(
                    $"{nameof(Export)} cannot be completed: the source contains validation errors");
            }

            SubExporters.ExportAll();
            Result = ExportOverride();
        }
    }
}
