/// <summary>
/// One weapon of the shop; whether it is owned is saved, and the default weapon always is.
/// </summary>
public class WeaponData {

    public WeaponID weaponID;

    private BoolContainer ownedContainer;

    public WeaponData(WeaponID _weaponID) {
        weaponID = _weaponID;
        ownedContainer = DataContainer.create<BoolContainer>("weapon" + _weaponID);
    }

    public bool isOwned {
        get { return weaponID == WeaponManager.DEFAULT_WEAPON || ownedContainer.data; }
        set {
            ownedContainer.data = value;
            ownedContainer.save();
        }
    }
}
