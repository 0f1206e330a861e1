using UnityEngine;
using System.IO;
using System.Text.Json;

/// <summary>
/// A value saved as JSON under its key in Application.persistentDataPath.
/// </summary>
public class DataContainer {

    private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

    private string key;

    /// <summary>
    /// Returns the value saved under the key, or a new one when nothing was saved.
    /// </summary>
    public static T create<T>(string _key) where T : DataContainer, new() {
        string path = getPath(_key);
        T container = File.Exists(path) ? JsonSerializer.Deserialize<T>(File.ReadAllText(path), options) : new T();
        container.key = _key;
        return container;
    }

    public void save() {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(getPath(key), JsonSerializer.Serialize(this, GetType(), options));
    }

    private static string getPath(string _key) {
        return Path.Combine(Application.persistentDataPath, _key + ".json");
    }
}
