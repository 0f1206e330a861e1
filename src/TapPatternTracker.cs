using UnityEngine;

/// <summary>
/// Watches taps on the options screen's corners (0 to 3) and raises patternCompletedEvent when
/// they come in the secret order; a wrong tap starts over.
/// </summary>
public class TapPatternTracker : MonoBehaviour {

    public static event System.Action patternCompletedEvent;

    private static readonly int[] pattern = { 0, 1, 2, 3, 0 };

    private int matched;

    public void tapCorner(int _corner) {
        matched = _corner == pattern[matched] ? matched + 1 : (_corner == pattern[0] ? 1 : 0);
        if(matched == pattern.Length) {
            matched = 0;
            if(patternCompletedEvent != null) {
                patternCompletedEvent();
            }
        }
    }
}
