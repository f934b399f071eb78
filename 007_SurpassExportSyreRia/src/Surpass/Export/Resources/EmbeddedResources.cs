/*
 * Exposes the resource assembly and handles to embedded resources built from their manifest names.
 */
using System.Reflection;

namespace Surpass.Export.Resources;

internal static partial class EmbeddedResources
{
    public static Assembly Assembly => _assembly;

    /// <summary>
    /// Each access creates a new resolver.
    /// </summary>
    public static SourceMaterialIconResolver SourceMaterialIconResolver => new SourceMaterialIconResolver();

    public static class TestDriverConfigs
    {
        /// <summary>
        /// The zip therefore resolves to
        /// "Surpass.Export.Resources.TestDriverConfigs.SizeExhibitWindowToContent.zip".
        /// </summary>
        private const string _root = $"{nameof(Surpass)}.{nameof(Export)}.{nameof(Resources)}.{nameof(TestDriverConfigs)}";

        public static EmbeddedResource SizeExhibitWindowToContent => new
        (
            $"{_root}.{nameof(SizeExhibitWindowToContent)}.zip",
            EmbeddedResources.Assembly
        );
    }
}
