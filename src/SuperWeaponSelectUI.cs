/// <summary>
/// The super weapon screen's carousel; the selected super weapon is centred when it is built.
/// </summary>
public class SuperWeaponSelectUI : Carousel<SuperWeaponCard> {

    public static SuperWeaponCard centeredCard { get { return centred; } }

    protected override GameState screen { get { return GameState.superWeaponState; } }

    protected override void addCards() {
        foreach(SuperWeaponData superWeapon in SuperWeaponManager.superWeapons) {
            addCard(superWeapon.weaponID.ToString(), superWeapon.weaponID == SuperWeaponManager.selectedSuper).data = superWeapon;
        }
    }

    protected override string describe(SuperWeaponCard _card) {
        SuperWeaponData data = _card.data;
        return data.weaponID + " level " + data.currentLevel + "/" + data.maxLevel + (data.weaponID == SuperWeaponManager.selectedSuper ? " (selected)" : "");
    }
}
