/*
 * Fields that the item-list GetAsync overload can sort items by.
 */
using System;

namespace Surpass.Api.Oapi.Items;

public enum ItemSorting
{
    SurpassId = 0,
    Name,
    Type,
    SubjectName
}
