/// <summary>
/// The player's saved timers and wallets, loaded on first use.
/// </summary>
public class PlayerGameData : DataContainer {

    private const string SAVE_KEY = "player";

    private static PlayerGameData m_activeInstance;

    public static PlayerGameData activeInstance {
        get {
            if(m_activeInstance == null) {
                m_activeInstance = create<PlayerGameData>(SAVE_KEY);
            }
            return m_activeInstance;
        }
    }

    public DateTimer freeGiftTimer = new DateTimer();
    public TokenWallet tokenWallet = new TokenWallet();
}
