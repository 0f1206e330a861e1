using UnityEngine;

/// <summary>
/// Big text slammed onto the screen.
/// </summary>
public static class EffectText {

    private static UILabel label;

    public static void slamIn(string _text) {
        if(label == null) {
            label = new GameObject("EffectText").AddComponent<UILabel>();
        }
        label.text = _text;
    }
}
