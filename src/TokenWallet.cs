/// <summary>
/// The shops' tokens, saved with the player's data.
/// </summary>
public class TokenWallet {

    public int tokens;

    public static void giveTokens(int _amount) {
        PlayerGameData.activeInstance.tokenWallet.tokens += _amount;
    }

    public static void save() {
        PlayerGameData.activeInstance.save();
    }
}
