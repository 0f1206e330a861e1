// Stand-in for the ad network: show() puts up an "Ad" object in place of the ad; a tap on it
// (send Ad OnClick) closes it and raises adClosedEvent. isAdReady says whether one is on hand.
using System;
using UnityEngine;

public class AdProvider : MonoBehaviour {
    public static event Action adClosedEvent;
    public static bool isAdReady = true;

    public static void show() {
        GameObject ad = new GameObject("Ad");
        ad.AddComponent<AdProvider>();
        ad.AddComponent<UILabel>().text = "an ad plays; tap to close";
    }

    void OnClick() {
        Destroy(gameObject);
        if(adClosedEvent != null) {
            adClosedEvent();
        }
    }
}
