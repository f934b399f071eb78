/*
 * Platform choices with explicit values. Desktop is 0, so it is the default.
 */
namespace Surpass.Export;

public enum TargetPlatform
{
    Desktop = 0,
    Browser = 1
}
