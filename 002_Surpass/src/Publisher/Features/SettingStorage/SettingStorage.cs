/*
 * Keeps user settings as JSON in user.dat, inside a SurpassPublisher folder under the local
 * application data directory. Reading tolerates a missing file, while saving creates the folder
 * and replaces the whole file.
 */
using Microsoft.Extensions.Logging;
using System.IO;
using System.Text.Json;

namespace Surpass.Publisher.Features.SettingStorage;

public class SettingModel
{
    public string? LastUsedUrl { get; set; }
}

public class SettingStorage : ISettingStorage
{
    private readonly ILogger<SettingStorage> _logger;
    private readonly string Folder;
    private readonly string FilePath;

    public SettingStorage(ILogger<SettingStorage> logger)
    {
        _logger = logger;
        Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SurpassPublisher");
        FilePath = Path.Combine(Folder, "user.dat");
    }

    public async Task<SettingModel> GetSettingAsync()
    {
        // A missing file yields default settings rather than an error.
        if (!File.Exists(FilePath))
        {
            return new SettingModel();
        }

        var openStream = new FileStream(FilePath, FileMode.Open);
        await using (openStream.ConfigureAwait(false))
        {
            var originalSetting = await JsonSerializer.DeserializeAsync<SettingModel>(openStream).ConfigureAwait(false);

            // A file holding JSON null also yields defaults, while malformed JSON throws from the
            // deserializer.
            return originalSetting ?? new SettingModel();
        }
    }

    public async Task SaveSettingAsync(SettingModel settings)
    {
        if (!Directory.Exists(Folder))
        {
            Directory.CreateDirectory(Folder);
        }

        // FileMode.Create truncates any existing file, so each save writes the full model.
        var createStream = new FileStream(FilePath, FileMode.Create);
        await using (createStream.ConfigureAwait(false))
        {
            await JsonSerializer.SerializeAsync(createStream, settings).ConfigureAwait(false);
        }
    }
}
