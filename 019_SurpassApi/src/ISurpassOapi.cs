/*
 * Exposes the item and tag group clients of the Oapi surface.
 */
using Surpass.Api.Oapi;

namespace Surpass.Api;

public interface ISurpassOapi
{
    IItemApi Items { get; }
    ITagGroupApi TagGroups { get; }
}
