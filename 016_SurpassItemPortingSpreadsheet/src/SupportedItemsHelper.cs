/*
 * Maps each supported item type to the row type it exports to.
 */
using System;
using System.Collections.Generic;

namespace Surpass.ItemPorting.Spreadsheet;

public static class SupportedItemsHelper
{
    private static readonly Dictionary<Type, Type> _keys = new()
    {
        { typeof(MultipleChoiceQuestion), typeof(RowMcq) },
        { typeof(MultipleResponseQuestion), typeof(RowMrq) },
        { typeof(EitherOrQuestion), typeof(RowEitherOr) },
        { typeof(ItemSet), typeof(RowItemSet) },
    };

    /// <summary>
    /// The lookup needs an exact type match, so a subclass of a listed type is not supported. For
    /// example, MultipleResponseQuestion maps to RowMrq.
    /// </summary>
    public static bool TryGetValue(Type itemType, out Type rowType)
    {
        if (!_keys.ContainsKey(itemType))
        {
            rowType = null;
            return false;
        }

        rowType = _keys[itemType];
        return true;
    }
}
