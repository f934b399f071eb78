/*
 * Pairs a width with a height. Neither constructor sets IsDefault, so it starts false.
 */
namespace Surpass.Publisher.Features.Publish;

public record Resolution
{
    public int Width { get; set; }

    public int Height { get; set; }

    public bool IsDefault { get; set; }

    public Resolution() { }

    public Resolution(int width, int height)
    {
        Width = width;
        Height = height;
    }
}
