/*
 * Shape kinds for a hotspot, with implicit values 0 and 1.
 */
namespace Surpass.Export;

public enum HotspotType
{
    Rectangle,
    Polygon
}
