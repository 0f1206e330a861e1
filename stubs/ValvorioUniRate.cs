// Stand-in for the app store's rating page: opening it is printed.
using System;

public static class ValvorioUniRate {
    public static void goToRateGameDirectly() {
        Console.WriteLine("[UniRate] store rating page opened");
    }
}
