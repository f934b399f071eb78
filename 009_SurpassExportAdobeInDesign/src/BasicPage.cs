using Surpass.Common.SurpassApi;

namespace Surpass.Export.AdobeInDesign
{
    /// <summary>
    /// Basic page.
    /// </summary>
    public abstract record BasicPage : Item
    {
    }
}
