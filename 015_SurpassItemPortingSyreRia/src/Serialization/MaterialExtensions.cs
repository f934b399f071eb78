/*
 * Wraps one material in both flow types by adding the same instance to each Material collection,
 * and pairs the two flows in a Flow.
 */
namespace Surpass.ItemPorting.SyreRia.Serialization
{
    public static class MaterialExtensions
    {
        public static Flow ToFlow(this MaterialType material) => new (
            new FlowType()
            {
                Material = { material }
            },
            new Flow_MatType()
            {
                Material = { material }
            });
    }
}
