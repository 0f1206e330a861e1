/// <summary>
/// The two super weapons; the selection is saved as their int value, 0 or 1.
/// </summary>
public enum SuperWeaponID {
    Airstrike,
    Tornado
}
