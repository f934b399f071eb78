/*
 * Base for per-format publish settings: each subclass reports its format, and all share a package
 * path and tag settings.
 */
namespace Surpass.Publisher.Features.Publish;

public abstract record PublishSettings
{
    public abstract PublishFormat Format { get; }

    /// <summary>
    /// Path to package or file
    /// </summary>
    public string PackageFilePath { get; set; }

    public TagGroupsSettings Tags { get; } = new();

    protected PublishSettings()
    {
        PackageFilePath = string.Empty;
    }

    /// <summary>
    /// Subclasses can override this to add checks; a null, empty or whitespace path throws.
    /// </summary>
    public virtual void Validate()
    {
        if (string.IsNullOrWhiteSpace(PackageFilePath))
            throw new AppException(AppErrorCode.ValidationFailed, "The path of saving the publication package is not specified");
    }
}
