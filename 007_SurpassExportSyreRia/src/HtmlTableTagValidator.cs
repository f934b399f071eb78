/*
 * Throws ArgumentException for any node that is not a table. Otherwise it yields one warning that
 * the table will be exported with changes, without inspecting its content.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using JetBrains.Annotations;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public static class HtmlTableTagValidator
{
    public static IEnumerable<ErrorMessage> Validate(HtmlNode table, string componentName)
    {
        if (table.Name != "table") throw new ArgumentException("Node is not <table> tag.");

        yield return new ErrorMessage(ErrorLevel.Warning,
            $"{componentName}: tag, \"<table>\" will be exported with changes");
    }
}
