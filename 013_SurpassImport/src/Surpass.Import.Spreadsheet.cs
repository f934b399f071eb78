/*
 * Holds spreadsheet-import data as records: folders, item lists, answer options and an abstract
 * item hierarchy. McqItem gets its options and flags through OptionsChoiceQuestion. Item records
 * hold stem parts plus media, tag and tool collections, each created non-null so callers can add
 * entries straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ModelType = Surpass.Publisher.Features.SpreadsheetImport;

namespace Surpass.Import
{
    public record ItemFolder
    {
        /// <summary>
        /// Only this constructor normalizes the path; a value assigned through the init accessor is
        /// stored as given.
        /// </summary>
        public ItemFolder(string relativePath)
        {
            RelativePath = FileUtility.NormalizePath(relativePath);
        }

        public string RelativePath { get; init; }
    }

    public record ItemList
    {
        public IEnumerable<long> ItemIds { get; init; } = Array.Empty<long>();

        public string Name { get; init; } = string.Empty;

        public string Reference { get; init; } = string.Empty;

        public ModelType.Subject Subject { get; init; } = new();
    }

    public record AnswerOption
    {
        public string? Content { get; set; }

        public string? RationaleText { get; set; }

        public string? Label { get; set; }

        public bool IsCorrect { get; set; }

        public char DefaultLabel { get; set; }
    }

    public abstract record Item
    {
        protected Item()
        {
            // Five null slots are created up front, so callers can assign StemComponents[0]
            // through [4] by index without first adding entries.
            var headerAmendmentEntity = new List<string?>();
            headerAmendmentEntity.AddRange(Enumerable.Repeat<string?>(null, 5));
            StemComponents = headerAmendmentEntity;
        }

        public int RowIndex { get; set; }

        public long? Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public ModelType.Subject Subject { get; set; } = new();

        public ItemFolder? Folder { get; set; }

        public IList<string?> StemComponents { get; set; }

        public IList<RawMediaReference> SourceMaterials { get; set; } = new List<RawMediaReference>();

        public IList<RawMediaReference> MediaItems { get; set; } = new List<RawMediaReference>();

        public IList<TagGroup> TagGroups { get; set; } = new List<TagGroup>();

        public IList<ItemTool> Tools { get; set; } = new List<ItemTool>();
    }


    /// <summary>
    /// Declares no members of its own; its options, flags and item data all come from its base
    /// records.
    /// </summary>
    public record McqItem : OptionsChoiceQuestion
    { }

    public abstract record OptionsChoiceQuestion : Question
    {
        protected OptionsChoiceQuestion()
        {
            // Starts empty, so options can be added without a null check.
            Options = new List<AnswerOption>();
        }

        public IList<AnswerOption> Options { get; set; }

        public bool Randomise { get; set; }

        public bool ShowRationale { get; set; }

    }
}
