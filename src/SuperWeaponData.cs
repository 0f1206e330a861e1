/// <summary>
/// One super weapon and its saved level; each level costs more tokens than the last.
/// </summary>
public class SuperWeaponData {

    public const int BASE_COST = 100;

    public SuperWeaponID weaponID;
    public int maxLevel;

    private IntContainer levelContainer;

    public SuperWeaponData(SuperWeaponID _weaponID, int _maxLevel) {
        weaponID = _weaponID;
        maxLevel = _maxLevel;
        levelContainer = DataContainer.create<IntContainer>("super" + _weaponID);
    }

    public int currentLevel {
        get { return levelContainer.data; }
        set {
            levelContainer.data = value;
            levelContainer.save();
        }
    }

    public int getNextCost() {
        return BASE_COST * (currentLevel + 1);
    }
}
