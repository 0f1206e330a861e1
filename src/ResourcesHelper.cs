/*
 * Thin wrappers over Unity's Resources loading; LoadAndInstantiate loads a prefab by its path and
 * returns a new copy of it.
 */
using UnityEngine;

public static class ResourcesHelper {

    public static T Load<T>(string _path) where T : Object {
        return Resources.Load<T>(_path);
    }

    public static T[] LoadAllAssetsOfType<T>(string _folder) where T : Object {
        return Resources.LoadAll<T>(_folder);
    }

    public static GameObject LoadAndInstantiate(string _path) {
        return Object.Instantiate(Resources.Load<GameObject>(_path));
    }
}
