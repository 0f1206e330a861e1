using UnityEngine;

public class CharacterSelectorCard : MonoBehaviour {

    public CharacterData characterData;

    /// <summary>
    /// Selects the centred card's character; does nothing when no card is centred.
    /// </summary>
    public static void selectFocusedCharacter() {
        if(FocusedCharacter.centermostCard != null) {
            CharacterSelector.select(FocusedCharacter.centermostCard.characterData.name);
        }
    }

    void OnClick() {
        FocusedCharacter.centre(this);
    }
}
