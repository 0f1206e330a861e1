/// <summary>
/// The character shop's carousel; the selected character is centred when it is built.
/// </summary>
public class FocusedCharacter : Carousel<CharacterSelectorCard> {

    /// <summary>
    /// Holds a delegate to redrawCards, so callers can refresh every label without a Carousel
    /// reference.
    /// </summary>
    public static System.Action forcedUpdateCenterMostCardEvent = redrawCards;

    public static CharacterSelectorCard centermostCard { get { return centred; } }

    protected override GameState screen { get { return GameState.characterSelectState; } }

    protected override void addCards() {
        foreach(CharacterData character in CharacterSelector.characters) {
            // The card whose name matches the selected character starts centred; if none matches,
            // centred keeps its earlier value, which is null at first.
            addCard(character.name, character.name == CharacterSelector.selectedCharacter).characterData = character;
        }
    }

    protected override string describe(CharacterSelectorCard _card) {
        CharacterData character = _card.characterData;
        // Example: a locked character named Knight that isn't selected reads "Knight (locked)".
        return character.name + (character.isUnlocked ? "" : " (locked)") + (character.name == CharacterSelector.selectedCharacter ? " (selected)" : "");
    }
}
