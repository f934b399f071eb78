namespace Surpass.Export.SyreRia;

/// <summary>
/// Init-only values are fixed once built, while the zoom, hotkey, layout, tag and adaptive-test
/// properties stay settable. A with-expression copies fields shallowly, so copies share the same
/// Html, Reporting, TagGroups and list instances.
/// </summary>
public record ExportSettings {
    private const string _assetsFolderSuffix = "assets";

    private readonly string assessmentIdent = string.Empty;

    private readonly string assessmentTitle = string.Empty;
    
    private readonly bool autoLoopVideo = false;

    /// <summary>
    /// Each instance gets its own default, but with-copies share it, so its RemoveTextStyles setter
    /// changes every copy at once.
    /// </summary>
    private readonly HtmlExportSettings html = new();
    
    private readonly TargetPlatform targetPlatform = TargetPlatform.Browser;

    private readonly int targetViewWidth = 750;

    private readonly int targetViewHeight = 550;

    /// <summary>
    /// Null leaves image and video heights without a configured maximum.
    /// </summary>
    private readonly int? imageMaxHeight = default;

    private readonly int? videoMaxHeight = default;
    
    private readonly int thumbnailWidth = 270;
    
    private readonly string mediaDeployerPath = string.Empty;
    
    private bool isImageZoom = false;
        
    private bool isMediaHorizontallyAligned = false;

    private bool defaultHotkeysEnabled = false;

    private readonly string projectName = string.Empty;

    private readonly IReadOnlyList<long> scoredItemsIds = [];

    /// <summary>
    /// Defaults to exporting every tag; assigning TagGroups replaces this whole object.
    /// </summary>
    private TagGroupsExportSettings tagGroups = new() {
        ExportMode = TagExportMode.IncludeAll
    };

    private readonly ReportingExportSettings reporting = new();

    private readonly Uri? helpPageUri = default;

    private bool isAdaptiveTest = false;

    /// <summary>
    /// All four source lists default to empty strings rather than null.
    /// </summary>
    private string adaptiveContentSourceList = string.Empty;

    private string experimentalContentSourceList = string.Empty;

    private string introContentSourceList = string.Empty;
    
    private string outroContentSourceList = string.Empty;

    public string AssessmentIdent {
        get => assessmentIdent;
        init => assessmentIdent = value;
    }

    public string AssessmentTitle {
        get => assessmentTitle;
        init => assessmentTitle = value;
    }

    public bool AutoLoopVideo {
        get => autoLoopVideo;
        init => autoLoopVideo = value;
    }

    public HtmlExportSettings Html {
        get => html;
        init => html = value;
    }

    public TargetPlatform TargetPlatform {
        get => targetPlatform;
        init => targetPlatform = value;
    }

    public int TargetViewWidth {
        get => targetViewWidth;
        init => targetViewWidth = value;
    }

    public int TargetViewHeight {
        get => targetViewHeight;
        init => targetViewHeight = value;
    }

    public int? ImageMaxHeight {
        get => imageMaxHeight;
        init => imageMaxHeight = value;
    }

    public int? VideoMaxHeight {
        get => videoMaxHeight;
        init => videoMaxHeight = value;
    }

    public int ThumbnailWidth {
        get => thumbnailWidth;
        init => thumbnailWidth = value;
    }
    
    public string MediaDeployerPath {
        get => mediaDeployerPath;
        init => mediaDeployerPath = value;
    }
    
    /// <summary>
    /// Allow zoom controls to be displayed on images
    /// </summary>
    public bool IsImageZoom {
        get => isImageZoom;
        set => isImageZoom = value;
    }
    
    /// <summary>
    /// Gives instructions to the renderer about whether to present media
    /// horizontally aligned (for exam) or use the paging layout (for tutorial).
    /// </summary>
    public bool IsMediaHorizontallyAligned {
        get => isMediaHorizontallyAligned;
        set => isMediaHorizontallyAligned = value;
    }

    /// <summary>
    /// Allow hotkeys for zoom controls and back and next question commands
    /// </summary>
    public bool DefaultHotkeysEnabled {
        get => defaultHotkeysEnabled;
        set => defaultHotkeysEnabled = value;
    }
        
    /// <summary>
    /// Name of the project. Used to name export output folder among other things.
    /// </summary>
    public string ProjectName {
        get => projectName;
        init => projectName = value;
    }
    
    public IReadOnlyList<long> ScoredItemsIds {
        get => scoredItemsIds;
        init => scoredItemsIds = value;
    }

    public TagGroupsExportSettings TagGroups {
        get => tagGroups;
        set => tagGroups = value;
    }
        
    public ReportingExportSettings Reporting {
        get => reporting;
        init => reporting = value;
    }

    public Uri? HelpPageUri {
        get => helpPageUri;
        init => helpPageUri = value;
    }
        
    /// <summary>
    /// Only the Desktop platform embeds media. Every other target, including the Browser default,
    /// resolves assets under MediaDeployerPath.
    /// </summary>
    public bool EmbedMedia => TargetPlatform == TargetPlatform.Desktop;
        
    /// <summary>
    /// Path to asset folder relative to parent folder.
    /// </summary>
    public string AssetsLocalPath => ProjectName + "_" + _assetsFolderSuffix;
        
    /// <summary>
    /// Path to asset folder. Format depends on packaging target.
    /// </summary>
    public string AssetsPath => EmbedMedia ? AssetsLocalPath : Path.Combine(MediaDeployerPath, AssetsLocalPath);
        
    /// <summary>
    /// Is the generated package to deliver adaptive test.
    /// </summary>
    public bool IsAdaptiveTest {
        get => isAdaptiveTest;
        set => isAdaptiveTest = value;
    }

    /// <summary>
    /// Comma-separated list of content source IDs for an adaptive test.
    /// </summary>
    public string AdaptiveContentSourceList {
        get => adaptiveContentSourceList;
        set => adaptiveContentSourceList = value;
    }

    /// <summary>
    /// Comma-separated list of experimental content source IDs.
    /// </summary>
    public string ExperimentalContentSourceList {
        get => experimentalContentSourceList;
        set => experimentalContentSourceList = value;
    }

    /// <summary>
    /// Comma-separated list of content source IDs for an intro audio
    /// or video.
    /// </summary>
    public string IntroContentSourceList {
        get => introContentSourceList;
        set => introContentSourceList = value;
    }
    
    /// <summary>
    /// Comma-separated list of content source IDs for an outro audio
    /// or video.
    /// </summary>
    public string OutroContentSourceList {
        get => outroContentSourceList;
        set => outroContentSourceList = value;
    }
}
