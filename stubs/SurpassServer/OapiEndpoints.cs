// Stand-in for the remote Surpass server: its operations API under "oapi/", as Surpass.Api's Oapi
// clients and Surpass.Common.SurpassApi's ExtendedSurpassApi call it. Single resources answer
// {response}, lists {count, totalPages, skip, top, results}; the filters are read in the forms these
// clients send ("(VersionOriginalId=1||VersionOriginalId=2)&&IsDeleted=false", "Id == 5",
// "ItemListItems.Any(x => x.ItemListId == 7) && IsDeleted = false", "subject.reference = GEO",
// "SubjectTagValues.Count()>0").
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace SurpassServer;

public static partial class OapiEndpoints
{
    /// <summary>
    /// A tag group name that the item's subject does not have.
    /// </summary>
    public const int TagGroupNotFound = 40;

    public static void Map(RouteGroupBuilder api, Store store)
    {
        var views = new Views(store);

        api.MapGet("Item/{id:long}", (long id, int? version) =>
            store.Find("items", id) is { } item && (version is null || version <= ((int?)item["version"] ?? 1))
                ? Results.Json(new JsonObject { ["response"] = views.OapiItem(item) })
                : Results.NotFound());

        api.MapGet("Item", (HttpRequest request) =>
        {
            var filters = request.Query["Filter"].Select(x => x ?? string.Empty).ToArray();
            IEnumerable<JsonObject> items = store.All("items");
            foreach (var filter in filters)
            {
                if (ItemListFilterRegex().Match(filter) is { Success: true } list)
                {
                    var ids = store.Find("itemLists", long.Parse(list.Groups[1].Value))?["items"]?.AsArray().Select(x => (long)x!).ToArray() ?? [];
                    items = items.Where(x => ids.Contains(Store.Id(x)));
                }
                else if (IdFilterRegex().Matches(filter) is { Count: > 0 } idMatches)
                {
                    var ids = idMatches.Select(x => long.Parse(x.Groups[1].Value)).ToArray();
                    items = items.Where(x => ids.Contains(Store.Id(x)));
                }
                else if (!string.IsNullOrWhiteSpace(filter))
                {
                    return Results.BadRequest($"Unsupported filter: {filter}");
                }
            }

            return Page(items.Select(views.OapiSummary), request);
        });

        api.MapGet("TagGroup", (HttpRequest request) =>
        {
            IEnumerable<JsonObject> groups = store.All("tagGroups");
            foreach (var filter in request.Query["Filter"].Select(x => x ?? string.Empty))
            {
                if (SubjectFilterRegex().Match(filter) is { Success: true } subject)
                {
                    var subjectId = store.FindBy("subjects", "reference", subject.Groups[1].Value.Trim()) is { } found ? Store.Id(found) : -1;
                    groups = groups.Where(x => (long)x["subjectId"]! == subjectId);
                }
                else if (filter.Replace(" ", string.Empty) == "SubjectTagValues.Count()>0")
                {
                    groups = groups.Where(x => x["values"]!.AsArray().Count > 0);
                }
                else
                {
                    return Results.BadRequest($"Unsupported filter: {filter}");
                }
            }

            return Page(groups.Select(group => new JsonObject
            {
                ["id"] = Store.Id(group),
                ["name"] = (string?)group["name"],
                ["tagValues"] = Store.Array(group["values"]!.AsArray().Select(x => (JsonNode)new JsonObject { ["id"] = Store.Id(x), ["name"] = (string?)x!["value"] })),
            }), request);
        });

        api.MapGet("TagGroup/{id:long}", (long id) => store.Find("tagGroups", id) is { } group
            ? Results.Json(new JsonObject { ["response"] = new JsonObject { ["id"] = id, ["type"] = (string?)group["type"] } })
            : Results.NotFound());

        api.MapPut("ItemMetadata/ItemTags/{id:long}", (long id, JsonObject body, HttpContext context) =>
        {
            var item = store.Find("items", id);
            if (item is null)
            {
                return Results.NotFound();
            }

            if ((bool?)((JsonObject)context.Items["user"]!)["canWrite"] == false)
            {
                return Errors([(Version2Endpoints.NoPermission, "The user has no permission to change data")]);
            }

            var tags = new JsonArray();
            var errors = new List<(int, string)>();
            foreach (var tagGroup in body["tagGroups"]?.AsArray().Select(x => x!.AsObject()) ?? [])
            {
                var name = (string?)tagGroup["name"];
                var group = store.All("tagGroups").FirstOrDefault(x => (long)x["subjectId"]! == (long)item["subjectId"]! && (string?)x["name"] == name);
                if (group is null)
                {
                    errors.Add((TagGroupNotFound, $"Tag group '{name}' is not found in the item's subject"));
                    continue;
                }

                var values = tagGroup["tagValues"]?.AsArray().Select(x => (string?)x?["value"]).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray() ?? [];
                foreach (var value in values.Where(v => group["values"]!.AsArray().All(x => (string?)x!["value"] != v)))
                {
                    // A value new to the group is added to it, with the next free value id.
                    var nextId = store.All("tagGroups").SelectMany(x => x["values"]!.AsArray()).Select(Store.Id).DefaultIfEmpty(0).Max() + 1;
                    group["values"]!.AsArray().Add(new JsonObject { ["id"] = nextId, ["value"] = value });
                }

                tags.Add(new JsonObject { ["groupId"] = Store.Id(group), ["values"] = Store.Array(values.Select(x => (JsonNode?)x)) });
            }

            if (errors.Count > 0)
            {
                return Errors(errors);
            }

            item["tags"] = JsonNode.Parse(tags.ToJsonString());
            return Results.Ok();
        });
    }

    private static IResult Page(IEnumerable<JsonObject> entries, HttpRequest request)
    {
        var all = entries.ToArray();
        var skip = int.TryParse(request.Query["Skip"], out var s) ? s : 0;
        var top = int.TryParse(request.Query["Take"], out var t) ? t : all.Length;
        return Results.Json(new JsonObject
        {
            ["count"] = all.Length,
            ["totalPages"] = top == 0 ? 0 : (all.Length + top - 1) / top,
            ["skip"] = skip,
            ["top"] = top,
            ["results"] = Store.Array(all.Skip(skip).Take(top).Select(Store.Clone)),
        });
    }

    private static IResult Errors(IEnumerable<(int Code, string Description)> errors)
        => Results.Json(
            new JsonObject { ["response"] = Store.Array(errors.Select(x => (JsonNode)new JsonObject { ["errorCode"] = x.Code, ["description"] = x.Description })) },
            statusCode: StatusCodes.Status400BadRequest);

    [GeneratedRegex(@"ItemListItems\.Any\(\s*\w+\s*=>\s*\w+\.ItemListId\s*==\s*(\d+)\s*\)")]
    private static partial Regex ItemListFilterRegex();

    [GeneratedRegex(@"(?:VersionOriginalId\s*=|Id\s*==)\s*(\d+)")]
    private static partial Regex IdFilterRegex();

    [GeneratedRegex(@"^\s*subject\.reference\s*=\s*(.+)$", RegexOptions.IgnoreCase)]
    private static partial Regex SubjectFilterRegex();
}
