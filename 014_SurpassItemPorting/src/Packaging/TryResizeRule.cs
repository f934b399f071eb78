/*
 * Delegate form of a resize rule: integer sizes in, float sizes out, with a bool reporting
 * success.
 */
namespace Surpass.ItemPorting.Packaging;

public delegate bool TryResizeRule(int width, int height, out float newWidth, out float newHeight);
