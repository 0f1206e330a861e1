// Stand-in for the analytics service: reports are printed, not sent.
using System;

public static class ValvorioAnalytics {
    public enum AdShownType {
        EarnCoins,
        Interstitial
    }

    public static void reportAd(AdShownType _type) {
        Console.WriteLine("[Analytics] ad shown: " + _type);
    }
}
