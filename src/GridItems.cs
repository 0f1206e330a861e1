/*
 * Loads a resource object whose Awake records itself as the instance; getPrefab indexes its prefab
 * array by the Item value, so the array order must match Item.
 */
using UnityEngine;

public class GridItems : MonoBehaviour {

    private const string path = "GridItems";

    private static GridItems Instance;

    [SerializeField]
    private GameObject[] prefabItems;

    private void Awake() {
        Instance = this;
    }

    public static void Initialize() {
        ResourcesHelper.LoadAndInstantiate(path);
    }

    public static GameObject getPrefab(Item item) {
        return Instance.prefabItems[ (int) item];
    }

}
