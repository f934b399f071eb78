/*
 * Builds manifest resource names for files embedded in this assembly by joining fixed dotted
 * roots, and exposes that assembly alongside them.
 */
namespace Surpass.ItemPorting.Resources;

using System.Reflection;

internal static class EmbeddedResources
{
    private const string _root = "Surpass.ItemPorting.Resources";

    public static Assembly Assembly { get; } = typeof(EmbeddedResources).Assembly;

    /// <summary>
    /// Each read creates a new resolver instance.
    /// </summary>
    public static SourceMaterialIconResolver SourceMaterialIconResolver => new();

    public static class TestDriverConfigs
    {
        /// <summary>
        /// Qualifying the outer root is required, because this nested constant shadows it.
        /// </summary>
        private const string _root = $"{EmbeddedResources._root}.TestDriverConfigs";

        public static EmbeddedResource SizeExhibitWindowToContent => new($"{_root}.SizeExhibitWindowToContent.zip", EmbeddedResources.Assembly);
    }
}
