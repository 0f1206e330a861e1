public static class CoinDoubler {

    /// <summary>
    /// True once the store says the coin doubler was bought.
    /// </summary>
    public static bool isEnabled { get { return ValvorioUnibillStore.isPurchased(ValvorioUnibillStore.findCoinDoublerProduct()); } }
}
