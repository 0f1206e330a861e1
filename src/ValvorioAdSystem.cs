using UnityEngine;

/// <summary>
/// Shows an ad from the ad network; when none is ready, noAdFoundTimeoutEvent is raised after a
/// short wait.
/// </summary>
public static class ValvorioAdSystem {

    public const float NO_AD_TIMEOUT = 3f;

    public static event System.Action noAdFoundTimeoutEvent;

    private static Timer timeoutTimer;

    public static void show() {
        if(AdProvider.isAdReady) {
            AdProvider.show();
            return;
        }
        if(timeoutTimer == null) {
            timeoutTimer = Timer.create();
        }
        timeoutTimer.setTimer(NO_AD_TIMEOUT, onTimeout, false);
    }

    private static void onTimeout() {
        if(noAdFoundTimeoutEvent != null) {
            noAdFoundTimeoutEvent();
        }
    }
}
