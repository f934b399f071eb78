/*
 * Models of a scripts HTML export: an immutable progress snapshot of its exporting, fetching and
 * packaging stages, the settings a user picks for the export, and an error that carries candidate
 * refs. ExportExamsSettings only stores its values in the constructor, so Validate must be called
 * to check them. Validate throws an AppException with the Validation code at the first rule
 * broken, and it checks the package path before the anonymisation file.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Surpass.Common.SurpassApi;
using Surpass.Export.AdobeInDesign;
using Surpass.Export.ExamsHtml;
using Surpass.Export.SyreRia;
using Surpass.Publisher.Features.ScriptsHtmlExport._Internals;
using SurpassApiSdk;

namespace Surpass.Publisher.Features.ScriptsHtmlExport;

public record ExportProgress
{
    public ProcessStatus Exporting { get; init; }

    public ProcessStatus Fetching { get; init; }

    public int FetchingPercent { get; init; }

    public ProcessStatus Packaging { get; init; }

    public int PackagingPercent { get; init; }

    public bool ExportFailed { get; init; }
}

public class MissingAnonymisationCodeException : AppException
{
    public MissingAnonymisationCodeException(IEnumerable<string> missingCandidateRefs)
        : base(AppErrorCode.CommonError, "Missing candidates")
    {
        // The sequence is stored as given, not copied, so a lazy query runs again each time
        // MissingCandidateRefs is read.
        MissingCandidateRefs = missingCandidateRefs;
    }

    public IEnumerable<string> MissingCandidateRefs { get; }
}

public record ExportExamsSettings
{
    /// <summary>
    /// Omitting isExamsGrouping makes it true.
    /// </summary>
    public ExportExamsSettings(
        CandidateDetailsStyle candidateDetailsStyle,
        string anonymisationCodesFilePath,
        bool showCorrectAnswers,
        bool showAwardedMarks,
        bool hideComputerMarkedItems,
        bool hideItemGeneralInfo,
        string packageFilePath,
        bool isExamsGrouping = true)
    {
        CandidateDetailsStyle = candidateDetailsStyle;
        AnonymisationCodesFilePath = anonymisationCodesFilePath;
        ShowCorrectAnswers = showCorrectAnswers;
        ShowAwardedMarks = showAwardedMarks;
        PackageFilePath = packageFilePath;
        HideComputerMarkedItems = hideComputerMarkedItems;
        HideItemGeneralInfo = hideItemGeneralInfo;
        IsExamsGrouping = isExamsGrouping;
    }

    public CandidateDetailsStyle CandidateDetailsStyle { get; }
        
    public string AnonymisationCodesFilePath { get; }
        
    public bool ShowCorrectAnswers { get; }
        
    public bool ShowAwardedMarks { get; }

    public string PackageFilePath { get; }

    public bool HideComputerMarkedItems { get; }

    public bool HideItemGeneralInfo { get; }

    public bool IsExamsGrouping { get; }

    public void Validate()
    {
        if (string.IsNullOrWhiteSpace(PackageFilePath))
        {
            throw new AppException(AppErrorCode.Validation, "The path of saving the publication package is not specified");
        }

        // Only the fully anonymous style needs the codes file. With any other style an empty path
        // skips the file checks below, but a path that is given is still checked.
        if (CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous && string.IsNullOrWhiteSpace(AnonymisationCodesFilePath))
        {
            throw new AppException(AppErrorCode.Validation, "The anonymisation CSV file is not specified for fully anonymized script export");
        }

        if (!string.IsNullOrWhiteSpace(AnonymisationCodesFilePath))
        {
            // Lower-casing makes the check case-insensitive, so "codes.CSV" passes while
            // "codes.txt" or a name without an extension fails.
            if (Path.GetExtension(AnonymisationCodesFilePath)?.ToLower() != ".csv")
            {
                throw new AppException(AppErrorCode.Validation, "File type must be CSV");
            }
            var fileInfo = new FileInfo(AnonymisationCodesFilePath);
            // The limit is 3 * 1024 * 1024 = 3,145,728 bytes, and a file of exactly that size
            // passes.
            if (fileInfo.Length > 3 * 1024 * 1024)
            {
                throw new AppException(AppErrorCode.Validation, "File size must be smaller than 3MB");
            }
        }
    }
}
