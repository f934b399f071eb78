namespace Surpass.Export.SyreRia;

public interface IUniqueIdGenerator
{
    /// <summary>
    /// An identifier that no other call returns.
    /// </summary>
    string Generate();
}
