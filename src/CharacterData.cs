/// <summary>
/// One character of the roster; name is its prefab's asset name.
/// </summary>
public class CharacterData {

    public string name;
    public string id;
    public bool isUnlocked;
    private bool isUnlockableForFree;

    public CharacterData(CharacterDataComponent _component) {
        name = _component.name;
        id = _component.id;
        isUnlockableForFree = _component.isUnlockableForFree;
    }

    public static bool isCharacterUnlocked(CharacterData _data) {
        return _data.isUnlocked;
    }

    public static bool isCharacterUnlockableForFree(CharacterData _data) {
        return _data.isUnlockableForFree;
    }
}
