/// <summary>
/// The upgrade shop's carousel: the upgrades, then the coin doubler.
/// </summary>
public class UpgradeShopUI : Carousel<UpgradeCard> {

    private const string COIN_DOUBLER_CARD = "CoinDoubler";

    private UpgradeClass[] upgrades;

    /// <summary>
    /// The centred card, or null while the coin doubler is centred.
    /// </summary>
    public static UpgradeCard centeredUpgradeCard { get { return centred == null || centred.data == null ? null : centred; } }

    protected override GameState screen { get { return GameState.upgradeShopState; } }

    protected override void Awake() {
        upgrades = new UpgradeClass[] {
            new UpgradeClass("FrenzyDuration", 5, 100, level => Frenzy.durationLevel = level)
        };
        base.Awake();
    }

    protected override void addCards() {
        foreach(UpgradeClass upgrade in upgrades) {
            addCard(upgrade.name, false).data = upgrade;
        }
        addCard(COIN_DOUBLER_CARD, false);
    }

    protected override string describe(UpgradeCard _card) {
        UpgradeClass upgrade = _card.data;
        if(upgrade == null) {
            return COIN_DOUBLER_CARD + (CoinDoubler.isEnabled ? " (bought)" : "");
        }
        return upgrade.name + " level " + upgrade.level + "/" + upgrade.maxLevel + (upgrade.isMaxedOut() ? "" : ", " + upgrade.getPrice() + " tokens");
    }
}
