/*
 * Describes a test with one item sequence, offered to ITest callers after passing through
 * FlatItemSets.
 */
using System.Collections.Generic;


namespace Surpass.Export.SyreRia;

public record class BasicTest(IEnumerable<Item> Items) : ITest
{
    IEnumerable<Item> ITest.AllItems => Items.FlatItemSets();
}
