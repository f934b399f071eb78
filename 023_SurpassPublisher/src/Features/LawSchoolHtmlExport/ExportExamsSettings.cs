/*
 * Holds the options for an HTML export of exam scripts and checks them before the export runs. The
 * constructor copies each argument into a read-only property. Validate reports the first problem
 * it finds. It rejects a missing package path, a fully anonymous style with no codes file, and a
 * codes file that is not a .csv or is larger than 3 MB.
 */
using System.Diagnostics.CodeAnalysis;
using Surpass.ItemPorting.LawSchoolsHtml;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport;

public record ExportExamsSettings
{
    public ExportExamsSettings(CandidateDetailsStyle candidateDetailsStyle, string? anonymisationCodesFilePath, bool showCorrectAnswers, bool showAwardedMarks, bool hideComputerMarkedItems, bool hideItemGeneralInfo, string packageFilePath, bool isExamsGrouping = true)
    {
        CandidateDetailsStyle = candidateDetailsStyle;
        AnonymisationCodesFilePath = anonymisationCodesFilePath;
        ShowCorrectAnswers = showCorrectAnswers;
        ShowAwardedMarks = showAwardedMarks;
        HideComputerMarkedItems = hideComputerMarkedItems;
        HideItemGeneralInfo = hideItemGeneralInfo;
        PackageFilePath = packageFilePath;
        IsExamsGrouping = isExamsGrouping;
    }

    public CandidateDetailsStyle CandidateDetailsStyle { get; }
    public string? AnonymisationCodesFilePath { get; }
    public bool ShowCorrectAnswers { get; }
    public bool ShowAwardedMarks { get; }
    public string? PackageFilePath { get; }
    public bool HideComputerMarkedItems { get; }
    public bool HideItemGeneralInfo { get; }
    public bool IsExamsGrouping { get; }
    /// <summary>
    /// Each failure throws AppException with BadValue. The checks run in order, so only the first
    /// problem is reported.
    /// </summary>
    public void Validate()
    {
        if (string.IsNullOrWhiteSpace(PackageFilePath))
        {
            throw new AppException(AppErrorCode.BadValue, "The path of saving the publication package is not specified");
        }

        // Other styles may leave the codes file empty, but a path supplied with any style is still
        // checked below.
        if (CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous && string.IsNullOrWhiteSpace(AnonymisationCodesFilePath))
        {
            throw new AppException(AppErrorCode.BadValue, "The anonymisation CSV file is not specified for fully anonymized script export");
        }

        if (!string.IsNullOrWhiteSpace(AnonymisationCodesFilePath))
        {
            // The extension is lower-cased, so ".CSV" is accepted. A path without an extension
            // fails.
            if (Path.GetExtension(AnonymisationCodesFilePath)?.ToLower() is not ".csv")
            {
                throw new AppException(AppErrorCode.BadValue, "File type must be CSV");
            }

            var file = new FileInfo(AnonymisationCodesFilePath);
            // The limit is 3 * 2^20 = 3,145,728 bytes. Reading Length on a file that does not
            // exist throws FileNotFoundException rather than AppException.
            if (file.Length > 3 * Math.Pow(2, 20))
            {
                throw new AppException(AppErrorCode.BadValue, "File size must be smaller than 3MB");
            }
        }
    }
}
