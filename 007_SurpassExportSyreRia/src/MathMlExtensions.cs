/*
 * Renames or deletes MathML elements found by a fixed XPath list of tag names. Renaming replaces
 * each element with a new element named with the "m:" prefix that takes over its children, but its
 * attributes are not copied. Nodes are handled deepest first, so inner elements are renamed before
 * their parent's children are moved.
 */
using HtmlAgilityPack;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.SyreRia
{
    public static class MathMlExtensions
    {
        public static void AddMathMlNamespacePrefix(this HtmlDocument htmlDoc)
        {
            foreach (var node in htmlDoc.SelectMathMlNodes())
            {
                var newNode = htmlDoc.CreateElement($"m:{node.Name}");
                newNode.AppendChildren(node.ChildNodes);
                node.ParentNode.ReplaceChild(newNode, node);
            }
        }

        public static void RemoveMathMl(this HtmlDocument htmlDoc)
        {
            foreach (var node in htmlDoc.SelectMathMlNodes())
            {
                // Each element goes together with all of its content.
                node.Remove();
            }
        }

        private static IEnumerable<HtmlNode> SelectMathMlNodes(this HtmlDocument htmlDoc)
        {
            const string query = "//math|//mi|//mn|//mo|//mtext|//ms|//mspace|//mrow|//mfrac|//msqrt|//mroot|//menclose|//mstyle|//merror|//mpadded|//mphantom|//mfenced|//msub|//msup|//msubsup|//munder|//mover|//munderover|//mmultiscripts|//mtable|//mtr|//mlabeledtr|//mtd|//maligngroup|//malignmark|//maction|//ci|//csymbol|//cn|//integers|//reals|//rationals|//naturalnumbers|//complexes|//primes|//exponentiale|//imaginaryi|//notanumber|//true|//false|//emptyset|//pi|//eulergamma|//infinity|//apply|//fn|//lambda|//reln|//interval|//list|//matrix|//matrixrow|//set|//vector|//piecewise|//semantics|//declare";
            // Sorted by Depth, deepest first, and copied to an array so the list is fixed before
            // any replacement changes the tree.
            return htmlDoc.SelectNodesOrEmpty(query).OrderByDescending(x => x.Depth).ToArray();
        }
    }
}
