/// <summary>
/// The player's coins, saved under their own key.
/// </summary>
public static class CoinWallet {

    public const int FREE_GIFT_COINS = 50;

    private const string SAVE_KEY = "coins";

    /// <summary>
    /// The saved value is loaded when the class is first used; it is 0 when nothing was saved.
    /// </summary>
    private static IntContainer container = DataContainer.create<IntContainer>(SAVE_KEY);

    public static int coins { get { return container.data; } }

    public static void addCoins(int _amount) {
        // The change stays in memory until save is called.
        container.data += _amount;
    }

    public static void save() {
        container.save();
    }

    /// <summary>
    /// Adds the gift and writes it to disk at once, then returns the amount added.
    /// </summary>
    public static int giveFreeGiftCoins() {
        addCoins(FREE_GIFT_COINS);
        save();
        return FREE_GIFT_COINS;
    }
}
