/*
 * Publish settings for the SyreRiaQtiAdaptiveTest format. An adaptive test is split into intro,
 * experimental, adaptive and outro sections, and each section pairs a source list name with item
 * ids. Validate runs the base checks first. It then treats the adaptive section as mandatory and
 * the other three as optional, but each optional section must be either fully given or fully
 * absent.
 */
using System.Text.Json.Serialization;

namespace Surpass.Publisher.Features.Publish;

public record QtiAdaptiveTestPublishSettings : QtiPublishSettings
{
    private IEnumerable<long> _introContentItemIds = [];

    private IEnumerable<long> _experimentalContentItemIds = [];

    private IEnumerable<long> _adaptiveContentItemIds = [];

    private IEnumerable<long> _outroContentItemIds = [];

    private string? _introContentSourceList;

    private string? _experimentalContentSourceList;

    /// <summary>
    /// The only list name that starts as an empty string rather than null, because the adaptive
    /// section is required; Validate rejects this default until it is set.
    /// </summary>
    private string _adaptiveContentSourceList = string.Empty;

    private string? _outroContentSourceList;

    /// <summary>
    /// Defaults the target platform to Desktop; callers can still overwrite it before Validate
    /// runs.
    /// </summary>
    public QtiAdaptiveTestPublishSettings()
    {
        TargetPlatform = TargetPlatform.Desktop;
    }

    public override PublishFormat Format => PublishFormat.SyreRiaQtiAdaptiveTest;

    public IEnumerable<long> IntroContentItemIds
    {
        get { return _introContentItemIds; }

        set { _introContentItemIds = value; }
    }

    public IEnumerable<long> ExperimentalContentItemIds
    {
        get { return _experimentalContentItemIds; }

        set { _experimentalContentItemIds = value; }
    }

    public IEnumerable<long> AdaptiveContentItemIds
    {
        get { return _adaptiveContentItemIds; }

        set { _adaptiveContentItemIds = value; }
    }

    public IEnumerable<long> OutroContentItemIds
    {
        get { return _outroContentItemIds; }

        set { _outroContentItemIds = value; }
    }

    public string? IntroContentSourceList
    {
        get { return _introContentSourceList; }

        set { _introContentSourceList = value; }
    }

    public string? ExperimentalContentSourceList
    {
        get { return _experimentalContentSourceList; }

        set { _experimentalContentSourceList = value; }
    }

    public string AdaptiveContentSourceList
    {
        get { return _adaptiveContentSourceList; }

        set { _adaptiveContentSourceList = value; }
    }

    public string? OutroContentSourceList
    {
        get { return _outroContentSourceList; }

        set { _outroContentSourceList = value; }
    }

    /// <summary>
    /// Checks run in order intro, experimental, adaptive, outro, so only the first failing
    /// section's AppException reaches the caller.
    /// </summary>
    public override void Validate()
    {
        base.Validate();

        ValidateOptionalContentList(IntroContentSourceList, IntroContentItemIds, "Intro");

        ValidateOptionalContentList(
            ExperimentalContentSourceList, ExperimentalContentItemIds, "Experimental");

        // Null, empty and whitespace names all fail here, including the constructor's empty
        // default.
        if (string.IsNullOrWhiteSpace(AdaptiveContentSourceList))
        {
            throw new AppException(
                AppErrorCode.None, "The name of an adaptive content list is required");
        }

        // Any() enumerates the sequence, so a lazily built id source is evaluated here.
        if (!AdaptiveContentItemIds.Any())
        {
            throw new AppException(
                AppErrorCode.None, "The list of adaptive content cannot be empty");
        }

        ValidateOptionalContentList(OutroContentSourceList, OutroContentItemIds, "Outro");
    }

    /// <summary>
    /// Enforces the all-or-nothing rule for an optional section: a null name with no ids passes,
    /// and any other mismatch throws.
    /// </summary>
    private static void ValidateOptionalContentList(
        string? contentSourceList, IEnumerable<long> contentItemsIds, string contentLabel)
    {
        // Lowercased once so every message below reads "intro", "experimental" or "outro"
        // mid-sentence.
        contentLabel = contentLabel.ToLower();

        // A name that is present but blank, for example "  ", is rejected before the ids are
        // looked at.
        if (contentSourceList is not null && string.IsNullOrWhiteSpace(contentSourceList))
        {
            throw new AppException(
                AppErrorCode.None, $"The name of an {contentLabel} content list cannot be empty string");
        }

        // A valid name with no ids fails, for example "Intro list" with [].
        if (contentSourceList is not null && !contentItemsIds.Any())
        {
            throw new AppException(
                AppErrorCode.None,
                $"{contentLabel.CapitalizeFirstLetter()} items cannot be empty if the name of an {contentLabel} content list is specified");
        }

        // Ids without a name fail, for example a null name with [5].
        if (contentSourceList is null && contentItemsIds.Any())
        {
            throw new AppException(
                AppErrorCode.None,
                $"The name of an {contentLabel} content list is required if the {contentLabel} items are specified");
        }
    }
}
