/// <summary>
/// The super weapons and the saved selection.
/// </summary>
public static class SuperWeaponManager {

    private const string SAVE_KEY = "super";

    /// <summary>
    /// With nothing saved the value is 0, so Airstrike stays selected until another weapon is
    /// saved.
    /// </summary>
    private static IntContainer selectionContainer = DataContainer.create<IntContainer>(SAVE_KEY);

    /// <summary>
    /// Each entry loads its own saved level under a key made from its name, such as
    /// "superAirstrike".
    /// </summary>
    public static readonly SuperWeaponData[] superWeapons = {
        new SuperWeaponData(SuperWeaponID.Airstrike, 3),
        new SuperWeaponData(SuperWeaponID.Tornado, 3)
    };

    public static SuperWeaponID selectedSuper {
        get {
            return (SuperWeaponID)selectionContainer.data;
        }
        set {
            // Every assignment writes the new selection to disk at once.
            selectionContainer.data = (int)value;
            selectionContainer.save();
        }
    }
}
