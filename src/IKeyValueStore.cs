/*
 * String key-value persistence with matching async and synchronous save and load methods; loads
 * may return null.
 */
namespace AtDataModel
{
    public interface IKeyValueStore
    {
        Task SaveAsync(string key, string value, CancellationToken cancellation = default);

        Task<string?> LoadAsync(string key, CancellationToken cancellation = default);

        void Save(string key, string value);

        string? Load(string key);
    }
}
