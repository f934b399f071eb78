using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using CandidateDetailsStyle = Surpass.Publisher.Features.ScriptsHtmlExport.CandidateDetailsStyle;

namespace Surpass.Export.ExamsHtml
{
    /// <summary>
    /// Represents the anonymisation code for a candidate.
    /// </summary>
    /// <param name="CandidateRef">
    /// The reference of the candidate.
    /// </param>
    /// <param name="Code">
    /// The anonymisation code assigned for the candidate.
    /// </param>
    /// <seealso cref="ExportSettings.AnonymisationCodes"/>
    [PublicAPI]
    public record AnonymisationCode(
        string CandidateRef,
        string Code);

    /// <summary>
    /// Represents the settings that are used when exporting test results.
    /// </summary>
    [PublicAPI]
    public record ExportSettings
    {
        /// <summary>
        /// Gets the style of the candidate details in the exported package.
        /// Defaults to <see cref="CandidateDetailsStyle.PartiallyAnonymous"/>.
        /// </summary>
        public CandidateDetailsStyle CandidateDetailsStyle { get; init; } =
            CandidateDetailsStyle.PartiallyAnonymous;

        /// <summary>
        /// Gets the anonymisation codes for the candidates. Defaults to an empty list,
        /// which means the candidate details should not be anonymised.
        /// </summary>
        /// <seealso cref="CandidateDetailsStyle"/>
        public IEnumerable<AnonymisationCode> AnonymisationCodes { get; init; } =
            Array.Empty<AnonymisationCode>();

        /// <summary>
        /// Gets a value indicating whether the correct answers should be added to the
        /// exported test result files.
        /// </summary>
        public bool ShowCorrectAnswers { get; init; }

        /// <summary>
        /// Gets a value indicating whether the awarded item marks should be added to the
        /// exported test result files.
        /// </summary>
        public bool ShowAwardedMarks { get; init; }

        /// <summary>
        /// Gets a value indicating whether the details of an item, such as its points,
        /// score point groups, weight, and description should be added to the exported
        /// test result files.
        /// </summary>
        public bool ShowItemGeneralInfo { get; init; } = true;

        /// <summary>
        /// Gets a value indicating whether computer marked items should be suppressed
        /// in the exported test result files.
        /// </summary>
        public bool SuppressComputerMarkedItems { get; init; }

        /// <summary>
        /// Gets a value indicating whether to generate a separate HTML file for each
        /// test result, or put the details of all results in a single HTML file.
        /// </summary>
        [UsedImplicitly]
        public bool SeparateFilesPerTest { get; init; }

        /// <summary>
        /// This is a fixed value that cannot be set through init or with. It has no backing field,
        /// so record equality ignores it.
        /// </summary>
        public string AssetsPath => "files";
    }
}
