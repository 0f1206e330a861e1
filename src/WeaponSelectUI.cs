/// <summary>
/// The weapon shop's carousel; the selected weapon is centred when it is built.
/// </summary>
public class WeaponSelectUI : Carousel<WeaponCard> {

    public static System.Action forcedUpdateCenterMostCardEvent = redrawCards;

    public static WeaponCard centermostCard { get { return centred; } }

    protected override GameState screen { get { return GameState.weaponSelectState; } }

    protected override void addCards() {
        foreach(WeaponData weapon in WeaponManager.weapons) {
            addCard(weapon.weaponID.ToString(), weapon.weaponID == WeaponManager.selectedWeapon).weaponData = weapon;
        }
    }

    protected override string describe(WeaponCard _card) {
        return _card.weaponID + (_card.weaponData.isOwned ? "" : " (locked)") + (_card.weaponID == WeaponManager.selectedWeapon ? " (selected)" : "");
    }
}
