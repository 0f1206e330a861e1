/// <summary>
/// The selected character's name (empty until one is saved) and the unlocked characters' names.
/// </summary>
public class CharacterSelectionContainer : DataContainer {
    public string data = "";
    public string[] unlockedCharacters;
}
