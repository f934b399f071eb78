using System.ComponentModel;
using System.Reflection;

namespace System;

/// <summary>
///     Contains extension methods for enums.
/// </summary>
public static class EnumExtensions
{
    /// <summary>
    ///     The text of the value's Description attribute, or the value's name when it has none.
    /// </summary>
    public static string GetDescription(this Enum value) =>
        value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description
        ?? value.ToString();
}
