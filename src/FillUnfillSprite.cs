using UnityEngine;

/// <summary>
/// The sprite that covers the screen while a state change waits. It fills on
/// InitiateStateChange and raises fullHiddenEvent once the screen is fully hidden, then unfills on
/// StateChange unless another change is already waiting.
/// </summary>
public class FillUnfillSprite : MonoBehaviour {

    public const float FILL_TIME = 0.3f;

    public static event System.Action fullHiddenEvent;

    public float fill { get; private set; }

    private bool isChangeWaiting;

    void Awake() {
        EventManager.StartListening(ValvorioEvent.InitiateStateChange, onInitiateStateChange);
        EventManager.StartListening(ValvorioEvent.StateChange, onStateChange);
    }

    void OnDestroy() {
        EventManager.StopListening(ValvorioEvent.InitiateStateChange, onInitiateStateChange);
        EventManager.StopListening(ValvorioEvent.StateChange, onStateChange);
        fullHiddenEvent = null;
    }

    private void onInitiateStateChange() {
        isChangeWaiting = true;
        if(fill >= 1f) {
            raiseFullHidden();
        }
    }

    private void onStateChange() {
        if(!isChangeWaiting) {
            fill = 0f;
        }
    }

    void Update() {
        if(isChangeWaiting) {
            fill = System.Math.Min(1f, fill + Time.deltaTime / FILL_TIME);
            if(fill >= 1f) {
                raiseFullHidden();
            }
        }
    }

    private void raiseFullHidden() {
        isChangeWaiting = false;
        if(fullHiddenEvent != null) {
            fullHiddenEvent();
        }
    }
}
