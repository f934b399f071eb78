// Stand-in for the remote Surpass server: how its stored items and results look through each API:
// the version 2 API's item, basic page and result resources (read by the SDK replacement) and the
// operations API's item resources (read by Surpass.Api and Surpass.Common.SurpassApi).
using System.Text.Json.Nodes;

namespace SurpassServer;

/// <summary>
/// Turns stored items, results and tag groups into the shapes each API answers, looking related
/// entries up in the Store given to the constructor. Operations API views start from OapiSummary,
/// whose reference is the subject id, "P" and the item id (subject 4 and item 17 give "4P17"). Its
/// tag groups also include those of the item set that holds the item, marked with isItemSetTag
/// true. OapiItem adds media, stem, enemies, options and the members of a set, numbering the
/// members from 1. SdkItem puts the item's one question under a list name chosen by its type: by
/// default the type with a lower-case first letter plus "Questions", and none for sets, custom
/// items and basic pages. SdkResult finds the test and form through the result's testFormId and
/// adds sections only when sections or responses are asked for. It can also drop items whose
/// markingType is "0". ItemResponse replaces the path of each attached file with its content in
/// Base64.
/// </summary>
public sealed class Views(Store store)
{
    private static readonly string[] OptionTypes = ["MultipleChoice", "MultipleChoiceSurvey", "MultipleResponse", "MultipleResponseSurvey", "EitherOr"];
    private static readonly string[] BasicPageTypes = ["IntroductionPage", "InformationPage", "FinishPage"];

    public static bool IsBasicPage(JsonObject item) => BasicPageTypes.Contains((string?)item["type"]);

    public static string Reference(JsonObject item) => $"{item["subjectId"]}P{item["id"]}";

    public JsonObject Subject(JsonObject item) => Store.Clone(store.Find("subjects", (long)item["subjectId"]!)!);

    private static IEnumerable<JsonObject> Objects(JsonNode? array) => array?.AsArray().Select(x => x!.AsObject()) ?? [];

    private static IEnumerable<long> Ids(JsonNode? array) => array?.AsArray().Select(x => (long)x!) ?? [];

    // ---- Operations API ("oapi/") ----

    /// <summary>
    /// An item as listed: id, reference, name, type, subject and tag groups. The tags of the item
    /// set an item belongs to come with IsItemSetTag set.
    /// </summary>
    public JsonObject OapiSummary(JsonObject item)
    {
        var tags = TagGroups(item, (string?)item["type"] == "ItemSet");
        var set = store.All("items").FirstOrDefault(x => Ids(x["items"]).Contains(Store.Id(item)));
        if (set is not null)
        {
            tags.AddRange(TagGroups(set, true));
        }

        return new JsonObject
        {
            ["id"] = Store.Id(item),
            ["reference"] = Reference(item),
            ["name"] = (string?)item["name"],
            ["type"] = (string?)item["type"],
            ["version"] = ((long?)item["version"] ?? 1).ToString(),
            ["subject"] = Subject(item),
            ["tagGroups"] = Store.Array(tags),
        };
    }

    private List<JsonObject> TagGroups(JsonObject item, bool isItemSetTag)
        => Objects(item["tags"]).Select(tag =>
        {
            var group = store.Find("tagGroups", (long)tag["groupId"]!)!;
            return new JsonObject
            {
                ["name"] = (string?)group["name"] ?? (string?)group["type"],
                ["tagValues"] = Store.Array(tag["values"]!.AsArray().Select(value => (JsonNode)new JsonObject
                {
                    ["id"] = Store.Id(Objects(group["values"]).First(x => (string?)x["value"] == (string?)value)),
                    ["value"] = (string?)value,
                    ["isItemSetTag"] = isItemSetTag,
                    ["collection"] = Objects(group["values"]).First(x => (string?)x["value"] == (string?)value)["collection"]?.DeepClone(),
                })),
            };
        }).ToList();

    /// <summary>
    /// An item in full: media, stem, enemies, answer options (option questions) and the items of
    /// an item set.
    /// </summary>
    public JsonObject OapiItem(JsonObject item)
    {
        var view = OapiSummary(item);
        view["sourceMaterials"] = OapiMedia(item["sourceMaterials"]);
        view["mediaItems"] = OapiMedia(item["mediaItems"]);
        view["stemComponents"] = Store.Array(Objects(item["stem"]).Where(x => x["mediaId"] is null).Select(OapiComponent));
        view["enemyItems"] = Store.Array(Ids(item["enemies"]).Select(id => (JsonNode)new JsonObject
        {
            ["item"] = OapiDescription(store.Find("items", id)!, 0),
            ["child"] = null,
            ["isSectionOnly"] = false,
        }));
        if (item["sharedText"] is not null)
        {
            view["sharedQuestionText"] = OapiComponent(new JsonObject { ["text"] = (string?)item["sharedText"] });
        }

        if (OptionTypes.Contains((string?)item["type"]))
        {
            view["answerOptions"] = Store.Array(Objects(item["options"]).Select(option => (JsonNode)new JsonObject
            {
                ["label"] = (string?)option["label"],
                ["answerColumns"] = new JsonArray(OapiComponent(option)),
                ["correct"] = (bool?)option["correct"] ?? false,
            }));
        }

        if (item["items"] is not null)
        {
            view["items"] = Store.Array(Ids(item["items"]).Select((id, index) => (JsonNode)OapiDescription(store.Find("items", id)!, index + 1)));
        }

        return view;
    }

    private JsonObject OapiDescription(JsonObject item, int position)
    {
        var view = OapiSummary(item);
        view["position"] = position;
        view["href"] = $"Item/{Store.Id(item)}";
        return view;
    }

    private JsonArray OapiMedia(JsonNode? ids)
        => Store.Array(Ids(ids).Select(id => (JsonNode)new JsonObject { ["id"] = id, ["externalId"] = (string?)store.Find("media", id)?["externalId"] }));

    private static JsonObject OapiComponent(JsonObject component) => component["mathMl"] is { } mathMl
        ? new JsonObject { ["contentType"] = "MathMl", ["content"] = (string?)mathMl }
        : new JsonObject { ["contentType"] = "RichText", ["content"] = (string?)component["text"] ?? string.Empty };

    // ---- Version 2 API ("api/v2/"), as the SDK reads it ----

    /// <summary>
    /// An item with its questions: the question list of the item's type is set, the others stay
    /// null (a basic page has none).
    /// </summary>
    public JsonObject SdkItem(JsonObject item)
    {
        var type = (string)item["type"]!;
        var view = new JsonObject
        {
            ["id"] = Store.Id(item),
            ["publishId"] = Reference(item),
            ["itemMajorVersion"] = (long?)item["majorVersion"] ?? 1,
            ["itemVersion"] = (long?)item["version"] ?? 1,
            ["name"] = (string?)item["name"],
            ["citations"] = (string?)item["citations"],
            ["itemType"] = (string?)item["kind"] ?? "Passive",
            ["itemPurpose"] = (string?)item["purpose"] ?? "Unspecified",
            ["mark"] = (long?)item["mark"] ?? 0,
            ["markingType"] = (string?)item["markingType"] ?? "Computer",
            ["markingSchemeFileId"] = (long?)item["markingSchemeFileId"],
            ["sourceMaterials"] = SdkMedia(item["sourceMaterials"]),
            ["mediaItems"] = SdkMedia(item["mediaItems"]),
            ["stemComponents"] = Store.Array(Objects(item["stem"]).Select(SdkComponent)),
            ["supportingContentComponents"] = Store.Array(Objects(item["supportingContent"]).Select(SdkSupportingComponent)),
            ["tools"] = item["tools"]?.DeepClone() ?? new JsonArray(),
            ["assistiveMedia"] = item["assistiveMediaId"] is { } assistive ? new JsonObject { ["id"] = (long)assistive } : null,
        };
        if (item["generalFeedback"] is { } feedback)
        {
            view["generalFeedback"] = new JsonObject { ["text"] = (string?)feedback, ["sourceMaterials"] = new JsonArray(), ["mediaItems"] = new JsonArray() };
        }

        var question = Store.Clone(item["question"] ?? new JsonObject());
        if (OptionTypes.Contains(type))
        {
            question["optionList"] = new JsonObject
            {
                ["options"] = Store.Array(Objects(item["options"]).Select(option => (JsonNode)new JsonObject
                {
                    ["id"] = Store.Id(option),
                    ["label"] = (string?)option["label"],
                    ["correct"] = (bool?)option["correct"] ?? false,
                    ["exclusiveOption"] = (bool?)option["exclusive"] ?? false,
                    ["rationaleText"] = (string?)option["rationale"],
                    ["answerColumns"] = new JsonArray(SdkComponent(option)),
                })),
            };
        }

        var list = type switch
        {
            "MultipleChoice" or "MultipleChoiceSurvey" => "multipleChoiceQuestions",
            "MultipleResponse" or "MultipleResponseSurvey" => "multipleResponseQuestions",
            "EitherOr" => "eitherOrQuestions",
            "Essay" or "EssaySurvey" => "essayQuestions",
            "HotSpot" => "hotSpotQuestions",
            "TbsItem" => "tbsQuestions",
            "ItemSet" or "CustomItem" or "IntroductionPage" or "InformationPage" or "FinishPage" => null,
            _ => char.ToLowerInvariant(type[0]) + type[1..] + "Questions",
        };
        if (list is not null)
        {
            view[list] = new JsonArray(question);
        }

        return view;
    }

    private JsonArray SdkMedia(JsonNode? ids)
        => Store.Array(Ids(ids).Select(id => (JsonNode)new JsonObject { ["id"] = id, ["externalId"] = (string?)store.Find("media", id)?["externalId"] }));

    private static JsonObject SdkComponent(JsonObject component) => new()
    {
        ["text"] = (string?)component["text"],
        ["mathMl"] = (string?)component["mathMl"],
        ["media"] = component["mediaId"] is { } mediaId ? new JsonObject { ["id"] = (long)mediaId } : null,
    };

    /// <summary>
    /// A component with its content type: media when it names a media file, else MathML or text.
    /// </summary>
    private static JsonObject SdkSupportingComponent(JsonObject component)
    {
        var view = SdkComponent(component);
        view["contentType"] = component["mediaId"] is not null ? "Media" : component["mathMl"] is not null ? "MathMl" : "RichText";
        return view;
    }

    public static JsonObject SdkBasicPage(JsonObject item) => new()
    {
        ["id"] = Store.Id(item),
        ["type"] = (string?)item["type"],
        ["additionalHtmlText"] = (string?)item["page"]?["additionalHtmlText"],
        ["additionalMathMl"] = (string?)item["page"]?["additionalMathMl"],
    };

    /// <summary>
    /// A result as found by keycode: its test, form and candidate, and its sections with each
    /// item's marks and (when asked) the candidate's response.
    /// </summary>
    public JsonObject SdkResult(JsonObject result, bool withSections, bool withResponses, bool skipComputerMarkingItems)
    {
        var form = store.All("tests").SelectMany(x => Objects(x["forms"]).Select(f => (Test: x, Form: f)))
            .First(x => Store.Id(x.Form) == (long)result["testFormId"]!);
        var view = new JsonObject
        {
            ["id"] = Store.Id(result),
            ["reference"] = (string?)result["keycode"],
            ["keycode"] = (string?)result["keycode"],
            ["submittedDate"] = (string?)result["submittedDate"],
            ["test"] = Link(form.Test),
            ["testForm"] = Link(form.Form),
            ["candidate"] = Store.Clone(store.Find("candidates", (long)result["candidateId"]!)!),
        };
        if (withSections || withResponses)
        {
            view["sections"] = Store.Array(Objects(result["sections"]).Select(section => (JsonNode)new JsonObject
            {
                ["id"] = Store.Id(section),
                ["name"] = (string?)section["name"],
                ["items"] = Store.Array(Objects(section["items"])
                    .Where(x => !skipComputerMarkingItems || (string?)x["markingType"] != "0")
                    .Select(x => (JsonNode)SdkResultItem(x, withResponses))),
            }));
        }

        return view;
    }

    private JsonObject SdkResultItem(JsonObject resultItem, bool withResponse)
    {
        var item = store.Find("items", (long)resultItem["itemId"]!)!;
        var view = new JsonObject
        {
            ["name"] = (string?)item["name"],
            ["displayNumber"] = (string?)resultItem["displayNumber"],
            ["surpassReference"] = Reference(item),
            ["awardedMark"] = (double?)resultItem["awardedMark"] ?? 0,
            ["availableMarks"] = (double?)item["mark"] ?? 0,
            ["markingType"] = (string?)resultItem["markingType"],
            ["marker"] = (string?)resultItem["marker"],
            ["marking"] = resultItem["marker"] is null ? null : new JsonObject { ["marker"] = (string?)resultItem["marker"] },
        };
        if (withResponse)
        {
            view["candidateResponse"] = new JsonObject { ["value"] = (string?)resultItem["candidateResponse"] };
            view["itemResponse"] = ItemResponse(resultItem);
        }

        return view;
    }

    /// <summary>
    /// The candidate's response models, attached files read into Base64 content.
    /// </summary>
    public JsonObject ItemResponse(JsonObject resultItem)
    {
        var response = Store.Clone(resultItem["response"] ?? new JsonObject());
        foreach (var file in Objects(response["fileAttachModel"]).SelectMany(x => Objects(x["files"])))
        {
            if (file["file"] is { } path)
            {
                file["content"] = store.FileContentBase64((string)path!);
                file.Remove("file");
            }
        }

        return response;
    }

    public static JsonObject Link(JsonObject entry)
        => new() { ["id"] = Store.Id(entry), ["reference"] = (string?)entry["reference"], ["name"] = (string?)entry["name"] };
}
