/*
 * Lives on an object created by Initialize; Awake copies the star material and hooks the star mode
 * and frenzy events, so scrolling starts on either start event and stops on either end event.
 */
using UnityEngine;

/// <summary>
/// Scrolls the texture of the shared star material while star mode or frenzy is active.
/// </summary>
public class EnemyTextureAnimation : MonoBehaviour {

    [SerializeField]
    private Material starMaterial;

    private float offset;
    private float scrollSpeed = 2f;

    private float offsetX = 1f, offsetY = 1f;

    public static Material sharedMaterial { get; private set; }

    void Awake() {
        // A runtime copy replaces the asset and is published through sharedMaterial, so offset
        // changes never touch the project material.
        sharedMaterial = starMaterial = Object.Instantiate(starMaterial);
        PowerupStarmode.StarModeStarted += StarModeActivate;
        PowerupStarmode.StarModeEnded += StarModeDeActivate;
        Frenzy.FrenzyStarted += StarModeActivate;
        Frenzy.FrenzyEnded += StarModeDeActivate;
        // Starting disabled keeps Update idle until an activation event arrives.
        this.enabled = false;
    }

    public void StarModeActivate() {
        Activate();
    }

    public void StarModeDeActivate() {
        Deactivate();
    }

    void Update() {
        // The offset climbs from 0 to just under 2 each second; at Time.time 3.25 it is 0.25 times
        // 2, giving an offset of (0.5, 0.5).
        offset = (Time.time % 1) * scrollSpeed;
        starMaterial.SetTextureOffset("_MainTex", new Vector2(offsetX * offset, offsetY * offset));
    }

    void OnDestroy() {
        PowerupStarmode.StarModeStarted -= StarModeActivate;
        PowerupStarmode.StarModeEnded -= StarModeDeActivate;
        Frenzy.FrenzyStarted -= StarModeActivate;
        Frenzy.FrenzyEnded -= StarModeDeActivate;
    }

    void Activate() {
        this.enabled = true;
    }

    void Deactivate() {
        this.enabled = false;
    }

    public static void Initialize() {
        ResourcesHelper.LoadAndInstantiate("EnemyTextureAnimation");
    }

}
