namespace Surpass.Export.SyreRia;

/// <summary>
/// A page that asks nothing: an introduction, information or finish page.
/// </summary>
public abstract record BasicPage : Item
{
}
