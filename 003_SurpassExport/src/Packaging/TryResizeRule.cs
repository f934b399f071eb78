/*
 * Delegate for a resize test: takes integer dimensions and returns float dimensions when it
 * succeeds.
 */
namespace Surpass.Export.Packaging;

public delegate bool TryResizeRule(int width, int height, out float newWidth, out float newHeight);
