// Stand-in for the remote Surpass server: its version 2 API under "api/v2/", as Surpass.Api's
// version 2 clients and the SDK replacement call it. Lists answer {count, response, serverTimeZone};
// a bad request answers 400 {errors: [{errorCode, message}]}.
using System.Text.Json.Nodes;

namespace SurpassServer;

public static class Version2Endpoints
{
    /// <summary>
    /// An item list reference that names no item list.
    /// </summary>
    public const int ItemListNotFound = 155;

    /// <summary>
    /// A keycode that names no result.
    /// </summary>
    public const int KeycodeNotFound = 30;

    /// <summary>
    /// The user may not change data.
    /// </summary>
    public const int NoPermission = 3;

    public const int InvalidResource = 10;

    public static void Map(RouteGroupBuilder api, Store store)
    {
        var views = new Views(store);

        api.MapGet("Subject", (HttpRequest request) => List(store, store.All("subjects"), request));
        api.MapGet("Subject/{id:long}", (long id) => Single(store, store.Find("subjects", id)));
        api.MapGet("Centre", (HttpRequest request) => List(store, store.All("centres").Select(Views.Link), request));
        api.MapGet("CentreSubjectAssociation", (HttpRequest request, HttpContext context) =>
            (bool?)User(context)["canReadCentres"] == false
                ? Results.StatusCode(StatusCodes.Status403Forbidden)
                : List(store, store.All("centres").SelectMany(centre => centre["subjectIds"]!.AsArray().Select(id => new JsonObject
                {
                    ["centre"] = Views.Link(centre),
                    ["subject"] = Views.Link(store.Find("subjects", (long)id!)!),
                })), request));
        api.MapGet("Test", (HttpRequest request) => List(store, store.All("tests").Select(test =>
        {
            var view = Views.Link(test);
            view["subject"] = Views.Link(store.Find("subjects", (long)test["subjectId"]!)!);
            return view;
        }), request));
        api.MapGet("Test/{id:long}/TestForms", (long id, HttpRequest request) => store.Find("tests", id) is { } test
            ? List(store, test["forms"]!.AsArray().Select(x => Views.Link(x!.AsObject())), request)
            : Results.NotFound());
        api.MapGet("WorkflowStatus", (HttpRequest request) => List(store, store.All("workflowStatuses"), request));

        api.MapGet("ItemList", (HttpRequest request) =>
        {
            if (!request.Query.ContainsKey("reference"))
            {
                return List(store, store.All("itemLists").Select(Views.Link), request);
            }

            var itemList = store.FindBy("itemLists", "reference", request.Query["reference"].ToString());
            return itemList is null
                ? Error(ItemListNotFound, $"Item list '{request.Query["reference"]}' is not found")
                : Single(store, new JsonObject
                {
                    ["id"] = Store.Id(itemList),
                    ["reference"] = (string?)itemList["reference"],
                    ["name"] = (string?)itemList["name"],
                    ["subject"] = Views.Link(store.Find("subjects", (long)itemList["subjectId"]!)!),
                    ["items"] = Store.Array(itemList["items"]!.AsArray().Select(id =>
                    {
                        var item = store.Find("items", (long)id!)!;
                        return (JsonNode)new JsonObject
                        {
                            ["id"] = Store.Id(item),
                            ["reference"] = Views.Reference(item),
                            ["name"] = (string?)item["name"],
                            ["type"] = (string?)item["type"],
                            ["subject"] = views.Subject(item),
                        };
                    })),
                });
        });

        api.MapGet("Result", (HttpRequest request) =>
        {
            if (!request.Query.ContainsKey("keycode"))
            {
                return List(store, store.All("results").Select(result => new JsonObject
                {
                    ["id"] = Store.Id(result),
                    ["reference"] = (string?)result["keycode"],
                    ["testForm"] = new JsonObject { ["id"] = (long)result["testFormId"]! },
                    ["centre"] = new JsonObject { ["id"] = (long)result["centreId"]! },
                    ["submittedDate"] = (string?)result["submittedDate"],
                }), request);
            }

            var result = store.FindBy("results", "keycode", request.Query["keycode"].ToString());
            return result is null
                ? Error(KeycodeNotFound, $"Result with keycode '{request.Query["keycode"]}' is not found")
                : Single(store, views.SdkResult(result, Flag(request, "loadSections"), Flag(request, "showItemResponses"), Flag(request, "skipComputerMarkingItems")));
        });
        api.MapGet("Result/ItemResponse", (string keycode, string itemReference) =>
        {
            var result = store.FindBy("results", "keycode", keycode);
            if (result is null)
            {
                return Error(KeycodeNotFound, $"Result with keycode '{keycode}' is not found");
            }

            var resultItem = result["sections"]!.AsArray().SelectMany(x => x!["items"]!.AsArray())
                .Select(x => x!.AsObject())
                .FirstOrDefault(x => Views.Reference(store.Find("items", (long)x["itemId"]!)!) == itemReference);
            if (resultItem is null)
            {
                return Results.NotFound();
            }

            var response = views.ItemResponse(resultItem);
            var files = response["fileAttachModel"]?.AsArray().FirstOrDefault();
            return Single(store, files is null
                ? new JsonObject { ["resource"] = new JsonObject { ["attempted"] = false } }
                : new JsonObject
                {
                    ["resourceKey"] = "FILEATTACHQUESTIONTYPERESOURCE",
                    ["resource"] = new JsonObject { ["resourceKey"] = "FILEATTACHQUESTIONTYPERESOURCE", ["attempted"] = (bool?)files["attempted"], ["files"] = files["files"]!.DeepClone() },
                });
        });
        api.MapGet("Candidate/{id:long}", (long id) => Single(store, store.Find("candidates", id)));

        api.MapGet("Item/{id:long}", (long id) => store.Find("items", id) is { } item ? Single(store, views.SdkItem(item)) : Results.NotFound());
        api.MapGet("Item/{itemId:long}/AssistiveMedia/{mediaId:long}", (long itemId, long mediaId) =>
        {
            var item = store.Find("items", itemId);
            var media = store.Find("media", mediaId);
            return item is null || media is null || (long?)item["assistiveMediaId"] != mediaId
                ? Results.NotFound()
                : Single(store, new JsonObject { ["id"] = mediaId, ["name"] = (string?)media["name"] });
        });
        api.MapGet("BasicPage/{id:long}", (long id) => store.Find("items", id) is { } item && Views.IsBasicPage(item)
            ? Single(store, Views.SdkBasicPage(item))
            : Results.NotFound());
        api.MapGet("Media/{id:long}", (long id) => store.Find("media", id) is { } media
            ? Single(store, new JsonObject { ["id"] = id, ["name"] = (string?)media["name"], ["fileExtension"] = Store.Extension(media) })
            : Results.NotFound());
        api.MapGet("Media/{id:long}/Data", (long id) => store.Find("media", id) is { } media && store.ReadMedia(media) is { } data
            ? Results.File(data, MediaType(Store.Extension(media)))
            : Results.NotFound());

        api.MapPost("Media", (JsonObject body, HttpContext context) => Write(context, () =>
        {
            var name = (string?)body["name"];
            var data = body["image"] is { } image ? Convert.FromBase64String((string)image!)
                : body["html"] is { } html ? System.Text.Encoding.UTF8.GetBytes((string)html!) : null;
            return string.IsNullOrWhiteSpace(name) || data is null
                ? Error(InvalidResource, "A media file needs a name and an image or HTML content")
                : Created(store.AddMedia(name, data));
        }));
        api.MapPost("Folder", (JsonObject body, HttpContext context) => Write(context, () =>
        {
            var subject = store.FindBy("subjects", "reference", (string?)body["subject"]?["reference"] ?? string.Empty);
            var parentId = (long?)body["parentFolderId"];
            if (subject is null || string.IsNullOrWhiteSpace((string?)body["name"]) || (parentId is not null && store.Find("folders", parentId.Value) is null))
            {
                return Error(InvalidResource, "A folder needs a name, a known subject and a known parent folder");
            }

            return Created(store.Add("folders", new JsonObject { ["name"] = (string?)body["name"], ["subjectId"] = Store.Id(subject), ["parentId"] = parentId }));
        }));
        api.MapPost("ItemList", (JsonObject body, HttpContext context) => Write(context, () =>
        {
            var subject = store.FindBy("subjects", "reference", (string?)body["subject"]?["reference"] ?? string.Empty);
            var reference = (string?)body["reference"];
            var items = body["items"]?.AsArray().Select(x => (long?)x?["id"]).ToArray() ?? [];
            if (subject is null || string.IsNullOrWhiteSpace(reference) || store.FindBy("itemLists", "reference", reference) is not null
                || items.Any(id => id is null || store.Find("items", id.Value) is null))
            {
                return Error(InvalidResource, "An item list needs a known subject, a new reference and known items");
            }

            return Created(store.Add("itemLists", new JsonObject
            {
                ["reference"] = reference,
                ["name"] = (string?)body["name"] ?? reference,
                ["subjectId"] = Store.Id(subject),
                ["items"] = Store.Array(items.Select(x => (JsonNode)x!.Value)),
            }));
        }));
        api.MapPost("Item", (JsonObject body, HttpContext context) => Write(context, () =>
        {
            var subject = store.FindBy("subjects", "reference", (string?)body["subject"]?["reference"] ?? string.Empty);
            var media = new[] { "mediaItems", "sourceMaterials" }.SelectMany(x => body[x]?.AsArray() ?? []).Select(x => (long?)x?["id"]);
            var folderId = (long?)body["folder"]?["id"];
            if (subject is null || string.IsNullOrWhiteSpace((string?)body["name"])
                || media.Any(id => id is null || store.Find("media", id.Value) is null)
                || (folderId is not null && store.Find("folders", folderId.Value) is null))
            {
                return Error(InvalidResource, "An item needs a name, a known subject, known media and a known folder");
            }

            var question = body["multipleChoiceQuestions"]?.AsArray().FirstOrDefault()?.AsObject();
            var item = new JsonObject
            {
                ["subjectId"] = Store.Id(subject),
                ["folderId"] = folderId,
                ["name"] = (string?)body["name"],
                ["type"] = question is null ? "InformationPage" : "MultipleChoice",
                ["kind"] = question is null ? "Passive" : "Question",
                ["version"] = 1,
                ["purpose"] = (string?)body["itemPurpose"] ?? "Unspecified",
                ["mark"] = (long?)body["mark"] ?? 0,
                ["markingType"] = "Computer",
                ["stem"] = Store.Array((body["stemComponents"]?.AsArray() ?? []).Select(x => (JsonNode)new JsonObject { ["text"] = (string?)x?["text"] })),
                ["mediaItems"] = Store.Array((body["mediaItems"]?.AsArray() ?? []).Select(x => (JsonNode)(long)x!["id"]!)),
                ["sourceMaterials"] = Store.Array((body["sourceMaterials"]?.AsArray() ?? []).Select(x => (JsonNode)(long)x!["id"]!)),
                ["tools"] = body["tools"]?.DeepClone() ?? new JsonArray(),
            };
            if (question is not null)
            {
                item["options"] = Store.Array((question["optionList"]?["options"]?.AsArray() ?? []).Select((x, index) => (JsonNode)new JsonObject
                {
                    ["id"] = index + 1,
                    ["label"] = (string?)x?["label"],
                    ["text"] = (string?)x?["text"],
                    ["correct"] = (bool?)x?["correct"] ?? false,
                    ["rationale"] = (string?)x?["rationaleText"],
                }));
                item["question"] = new JsonObject
                {
                    ["randomise"] = (bool?)question["randomise"] ?? false,
                    ["addLabelsToOptions"] = (bool?)question["addLabelsToOptions"] ?? false,
                };
            }

            return Created(store.Add("items", item));
        }));
    }

    private static JsonObject User(HttpContext context) => (JsonObject)context.Items["user"]!;

    private static bool Flag(HttpRequest request, string name) => bool.TryParse(request.Query[name], out var value) && value;

    private static IResult List(Store store, IEnumerable<JsonObject> entries, HttpRequest request)
    {
        var (count, page) = Query.Apply(entries, request.Query);
        return Results.Json(new JsonObject
        {
            ["count"] = count,
            ["response"] = Store.Array(page.Select(Store.Clone)),
            ["serverTimeZone"] = store.TimeZone,
        });
    }

    private static IResult Single(Store store, JsonObject? entry) => entry is null
        ? Results.NotFound()
        : Results.Json(new JsonObject { ["count"] = 1, ["response"] = new JsonArray(Store.Clone(entry)), ["serverTimeZone"] = store.TimeZone });

    public static IResult Error(int errorCode, string message)
        => Results.Json(new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["errorCode"] = errorCode, ["message"] = message }) }, statusCode: StatusCodes.Status400BadRequest);

    private static IResult Created(JsonObject entry) => Results.Json(new JsonObject { ["id"] = Store.Id(entry), ["errors"] = new JsonArray() });

    /// <summary>
    /// A change by a user who may not write fails with error code 3.
    /// </summary>
    private static IResult Write(HttpContext context, Func<IResult> change)
        => (bool?)User(context)["canWrite"] == false ? Error(NoPermission, "The user has no permission to change data") : change();

    private static string MediaType(string extension) => extension switch
    {
        "png" => "image/png",
        "jpg" or "jpeg" => "image/jpeg",
        "gif" => "image/gif",
        "svg" => "image/svg+xml",
        "wav" => "audio/wav",
        "mp3" => "audio/mpeg",
        "mp4" => "video/mp4",
        "pdf" => "application/pdf",
        "html" or "htm" => "text/html",
        _ => "application/octet-stream",
    };
}
