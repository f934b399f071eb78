/*
 * An information page; unlike the introduction and finish pages, it carries no additional info.
 */
namespace Surpass.Export.SyreRia;

public record InformationPage : BasicPage
{
}
