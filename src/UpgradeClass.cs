/// <summary>
/// An upgrade bought level by level with tokens; its level is saved and applied when it rises.
/// </summary>
public class UpgradeClass {

    public string name;
    public int maxLevel;

    private int basePrice;
    private System.Action<int> apply;
    private IntContainer levelContainer;

    public UpgradeClass(string _name, int _maxLevel, int _basePrice, System.Action<int> _apply) {
        name = _name;
        maxLevel = _maxLevel;
        basePrice = _basePrice;
        apply = _apply;
        levelContainer = DataContainer.create<IntContainer>("upgrade" + _name);
        apply(level);
    }

    public int level { get { return levelContainer.data; } }

    public int getPrice() {
        return basePrice * (level + 1);
    }

    public bool isMaxedOut() {
        return level >= maxLevel;
    }

    public void levelUp() {
        levelContainer.data++;
        levelContainer.save();
        apply(level);
    }
}
