/*
 * Immutable options for a spreadsheet import: a flag, off by default, and a Subject.
 */
using Surpass.Publisher.Features.SpreadsheetImport;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Import.Spreadsheet;

public record SpreadsheetImportSettings
{
    public bool AddImportedItemsToList { get; init; } = false;

    /// <summary>
    /// Each settings instance starts with its own new Subject, so it is non-null unless init sets
    /// null.
    /// </summary>
    public Subject Subject { get; init; } = new();
}
