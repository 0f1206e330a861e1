/// <summary>
/// The weapons and the saved selection.
/// </summary>
public static class WeaponManager {

    public const WeaponID DEFAULT_WEAPON = WeaponID.Pistol;

    private const string SAVE_KEY = "weapon";

    private static IntContainer selectionContainer = DataContainer.create<IntContainer>(SAVE_KEY);

    public static readonly WeaponData[] weapons = {
        new WeaponData(WeaponID.Pistol),
        new WeaponData(WeaponID.Shotgun),
        new WeaponData(WeaponID.Laser)
    };

    public static WeaponID selectedWeapon {
        get {
            return (WeaponID)selectionContainer.data;
        }
        set {
            selectionContainer.data = (int)value;
            selectionContainer.save();
        }
    }
}
