using UnityEngine;

/// <summary>
/// A power-up in a room: touching it starts its mode, which a timer ends.
/// </summary>
public abstract class Powerup : MonoBehaviour {

    public const float DURATION = 5f;

    protected abstract void begin();

    protected abstract void end();

    void OnClick() {
        begin();
        Timer.create().setTimer(DURATION, end, false);
        Destroy(gameObject);
    }
}
