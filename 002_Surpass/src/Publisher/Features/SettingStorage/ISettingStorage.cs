/*
 * Saves and reloads a single SettingModel asynchronously.
 */
namespace Surpass.Publisher.Features.SettingStorage;

public interface ISettingStorage
{
    Task SaveSettingAsync(SettingModel settings);

    Task<SettingModel> GetSettingAsync();
}
