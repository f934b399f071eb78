/*
 * Gathers the results of validating a spreadsheet package: column-header messages, plus per-item,
 * per-media and per-tag-group results under a session id that can still be set after construction.
 */
using Surpass.Import;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Import.Spreadsheet;

public record PackageValidationResult
{
    public Guid SessionId { get; set; }

    public IList<ErrorMessage> ColumnHeaders { get; init; }

    public IList<ItemValidationResult> Items { get; init; }

    public IList<MediaValidationResult> Media { get; init; }

    public IList<TagGroupValidationResult> TagGroups { get; init; }

    public bool IsParsedSuccessfully
    {
        // Parsing counts as successful unless a column-header message has Error level, so warnings
        // and the other result lists have no effect here.
        get => !ColumnHeaders.Any(x => x.Level == ErrorLevel.Error);
    }

    /// <summary>
    /// Lists start empty rather than null, so the header check works without initializers.
    /// </summary>
    public PackageValidationResult()
    {
        ColumnHeaders = new List<ErrorMessage>();
        Items = new List<ItemValidationResult>();
        Media = new List<MediaValidationResult>();
        TagGroups = new List<TagGroupValidationResult>();
    }
}
