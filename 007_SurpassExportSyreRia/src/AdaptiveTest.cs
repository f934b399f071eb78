/*
 * Describes an adaptive test as four item sequences, offered to ITest callers as one combined
 * sequence.
 */
using System.Collections.Generic;
using System.Linq;


namespace Surpass.Export.SyreRia;

public record class AdaptiveTest(IEnumerable<Item> IntroItems, IEnumerable<Item> ExperimentalItems, IEnumerable<Item> Items, IEnumerable<Item> OutroItems) : ITest
{
    /// <summary>
    /// Each sequence is passed through FlatItemSets, then joined in intro, experimental, main,
    /// outro order.
    /// </summary>
    IEnumerable<Item> ITest.AllItems => IntroItems.FlatItemSets().Concat(ExperimentalItems.FlatItemSets()).Concat(Items.FlatItemSets()).Concat(OutroItems.FlatItemSets());
}
