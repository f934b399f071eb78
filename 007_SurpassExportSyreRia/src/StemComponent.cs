/*
 * A multimedia component kind that adds no members to its MultimediaComponent base.
 */
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

public record class StemComponent : MultimediaComponent
{
}
