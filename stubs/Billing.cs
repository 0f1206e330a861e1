// Stand-in for the app store's billing service. It never charges anyone: every purchase is
// refused unless a test's own call sets paid.
using System;

public static class Billing {
    public static bool paid;

    public static bool purchase(string _productId) {
        Console.WriteLine("[Billing] " + _productId + (paid ? " paid" : " refused"));
        return paid;
    }
}
