// Stand-in for the remote Surpass server: the data it serves, read from the JSON and media files of
// a data folder, with what clients post or put kept in memory (new ids follow the highest one).
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SurpassServer;

public sealed class Store
{
    private static readonly string[] Kinds =
    [
        "users", "subjects", "tagGroups", "media", "items", "itemLists", "folders", "centres", "tests",
        "candidates", "results", "workflowStatuses",
    ];

    private readonly Dictionary<string, JsonArray> _data = new();
    private readonly Dictionary<long, byte[]> _postedMediaData = new();

    public Store(string dataFolder)
    {
        DataFolder = Path.GetFullPath(dataFolder);
        foreach (var kind in Kinds)
        {
            var path = Path.Combine(DataFolder, kind + ".json");
            _data[kind] = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path))!.AsArray() : new JsonArray();
        }
    }

    public string DataFolder { get; }

    /// <summary>
    /// The server's time zone, sent with every version 2 answer.
    /// </summary>
    public string TimeZone => "UTC";

    public IEnumerable<JsonObject> All(string kind) => _data[kind].Select(x => x!.AsObject());

    public JsonObject? Find(string kind, long id) => All(kind).FirstOrDefault(x => Id(x) == id);

    public JsonObject? FindBy(string kind, string property, string value)
        => All(kind).FirstOrDefault(x => string.Equals((string?)x[property], value, StringComparison.OrdinalIgnoreCase));

    public static long Id(JsonNode? node) => (long)node!["id"]!;

    /// <summary>
    /// Adds a new entry with the next free id of its kind.
    /// </summary>
    public JsonObject Add(string kind, JsonObject entry)
    {
        entry["id"] = All(kind).Select(Id).DefaultIfEmpty(0).Max() + 1;
        // Stored as parsed JSON, like what the data files give, so its numbers read as any type.
        entry = Clone(entry);
        _data[kind].Add(entry);
        return entry;
    }

    /// <summary>
    /// The user of a Basic authorization header, or null when the name or password is wrong.
    /// </summary>
    public JsonObject? Authenticate(string? authorization)
    {
        if (authorization is null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        string credentials;
        try
        {
            credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization[6..].Trim()));
        }
        catch (FormatException)
        {
            return null;
        }

        var separator = credentials.IndexOf(':');
        return separator < 0
            ? null
            : All("users").FirstOrDefault(x => (string?)x["userName"] == credentials[..separator] && (string?)x["password"] == credentials[(separator + 1)..]);
    }

    public byte[]? ReadMedia(JsonObject media)
    {
        if (_postedMediaData.TryGetValue(Id(media), out var data))
        {
            return data;
        }

        var file = (string?)media["file"];
        return file is null ? null : File.ReadAllBytes(Path.Combine(DataFolder, file));
    }

    public JsonObject AddMedia(string name, byte[] data)
    {
        var media = Add("media", new JsonObject { ["name"] = Path.GetFileNameWithoutExtension(name), ["fileName"] = name });
        _postedMediaData[Id(media)] = data;
        return media;
    }

    /// <summary>
    /// The extension of a media file without the dot, e.g. "png".
    /// </summary>
    public static string Extension(JsonObject media)
        => Path.GetExtension((string?)media["file"] ?? (string?)media["fileName"] ?? string.Empty).TrimStart('.').ToLowerInvariant();

    public string FileContentBase64(string file) => Convert.ToBase64String(File.ReadAllBytes(Path.Combine(DataFolder, file)));

    public static JsonObject Clone(JsonNode node) => JsonNode.Parse(node.ToJsonString())!.AsObject();

    public static JsonArray Array(IEnumerable<JsonNode?> nodes) => new(nodes.ToArray());

    public static JsonSerializerOptions JsonOptions { get; } = new(JsonSerializerDefaults.Web);
}
