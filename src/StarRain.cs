/*
 * Loads the StarRain prefab in Awake and instantiates a fresh copy each time star mode starts.
 */
using UnityEngine;

public class StarRain : MonoBehaviour {

    private static GameObject prefab;

    void Awake() {
        prefab = Resources.Load("StarRain") as GameObject;
        PowerupStarmode.StarModeStarted += onStarModeStart;
    }

    public void onStarModeStart() {
        Instantiate(prefab);
    }

    void OnDestroy() {
        PowerupStarmode.StarModeStarted -= onStarModeStart;
    }
}
