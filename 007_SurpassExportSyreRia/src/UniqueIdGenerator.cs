/*
 * Makes ids from new GUIDs, written as 32 hex digits without hyphens.
 */
namespace Surpass.Export.SyreRia;

public class UniqueIdGenerator : IUniqueIdGenerator
{
    public string Generate() => Guid.NewGuid().ToString("N");
}
