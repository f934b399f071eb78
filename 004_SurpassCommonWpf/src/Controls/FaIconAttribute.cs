/*
 * Attribute on FaIcon enum fields that carries a glyph's code point, font family, and default
 * rotation and flips; GetFor maps an enum value to its attribute.
 */
using System;
using System.Reflection;

namespace Surpass.Common.Wpf.Controls;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
internal class FaIconAttribute : Attribute
{
    /// <summary>
    /// With this constructor, Rotation stays 0 and both flips stay false.
    /// </summary>
    public FaIconAttribute(int unicode, FaFamily family)
    {
        Unicode = unicode;
        Family = family;
    }

    public FaIconAttribute(int unicode, FaFamily family, double rotation, bool flipHorizontal, bool flipVetical)
    {
        Unicode = unicode;
        Family = family;
        Rotation = rotation;
        FlipHorizontal = flipHorizontal;
        FlipVertical = flipVetical;
    }

    public int Unicode { get; }
    public FaFamily Family { get; }
    public double Rotation { get; }
    public bool FlipHorizontal { get; }
    public bool FlipVertical { get; }

    public static FaIconAttribute GetFor(FaIcon value)
    {
        // A value with no named member formats as digits, so GetField returns null and this
        // throws, as it does for a member that lacks the attribute.
        var fieldInfo = typeof(FaIcon).GetField(value.ToString());

        var faIcon = fieldInfo?.GetCustomAttribute<FaIconAttribute>();

        if (faIcon is null)
        {
            throw new ArgumentException("FaIcon has to have FaIconAttribute");
        }

        return faIcon;
    }
}
