/*
 * Counts scaled frame time on its own GameObject. setTimer starts the count from zero, pause holds
 * it, resume goes on only while a callback is set, and resetClear stops the timer and drops its
 * callback.
 */
using UnityEngine;

/// <summary>
/// Calls onDone once the set time has passed in frames, again each period when repeating.
/// </summary>
public class Timer : MonoBehaviour {

    private float duration;
    private float elapsed;
    private bool repeat;
    private bool isRunning;
    private System.Action onDone;

    public static Timer create() {
        return new GameObject("Timer").AddComponent<Timer>();
    }

    public void setTimer(float _seconds, System.Action _onDone, bool _repeat) {
        duration = _seconds;
        onDone = _onDone;
        repeat = _repeat;
        elapsed = 0f;
        isRunning = true;
    }

    public void resetClear() {
        isRunning = false;
        elapsed = 0f;
        onDone = null;
    }

    public void pause() {
        isRunning = false;
    }

    public void resume() {
        isRunning = onDone != null;
    }

    void Update() {
        if(!isRunning) {
            return;
        }
        elapsed += Time.deltaTime;
        if(elapsed >= duration) {
            // The callback is taken and the state is updated before it runs, so onDone can set the
            // timer again without that being reset.
            System.Action done = onDone;
            if(repeat) {
                // The overshoot carries over: a 1 s repeating timer reached at 1.2 s starts its
                // next period at 0.2 s.
                elapsed -= duration;
            }
            else {
                resetClear();
            }
            done();
        }
    }
}
