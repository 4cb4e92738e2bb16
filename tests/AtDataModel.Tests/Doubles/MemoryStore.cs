/*
 * Keeps the store's values in a dictionary. The async methods call the synchronous ones, ignore
 * the token and return completed tasks.
 */
using AtDataModel;

namespace AtDataModel.Tests.Doubles;

/// <summary>
/// The key-value store a caller hands in, held in memory.
/// </summary>
public class MemoryStore : IKeyValueStore
{
    private readonly Dictionary<string, string> _values = new();

    public Task SaveAsync(string key, string value, CancellationToken cancellation = default)
    {
        Save(key, value);
        return Task.CompletedTask;
    }

    public Task<string?> LoadAsync(string key, CancellationToken cancellation = default) => Task.FromResult(Load(key));

    /// <summary>
    /// Saving to an existing key overwrites its value.
    /// </summary>
    public void Save(string key, string value) => _values[key] = value;

    /// <summary>
    /// A key that was never saved gives null.
    /// </summary>
    public string? Load(string key) => _values.GetValueOrDefault(key);
}
