/*
 * Keeps the list of playable characters, which one is selected and which are unlocked, and
 * persists the selection and the unlock list through one data container under a short save key.
 * load builds CharacterData from every prefab in the CharacterSelectors resource folder, indexes
 * it by name and applies the saved unlocks, and the selectedCharacter getter runs load on first
 * use. select changes the selection and raises characterChangedEvent, while save writes the
 * current unlock states back. The container, list and dictionary are static and shared, so load
 * must run before save, getCharacterData or the all-characters checks.
 */
using UnityEngine;
using System.Collections.Generic;
using Valvorio;
using System;

public class CharacterSelector : MonoBehaviour {

    private const string PREFAB_PATH = "CharacterSelectors";

    public const string DEFAULT_CHARACTER = "Salaryman";
    private const string SAVE_KEY = "sc";

    /// <summary>
    /// Get and Set the character selected.
    /// </summary>
    public static string selectedCharacter {
        // An empty selection is taken to mean nothing is loaded yet, so the first read triggers a
        // full load.
        get {
            if(string.IsNullOrEmpty(m_selectedCharacter)) {
                load();
            }
            return m_selectedCharacter;
        }

        // Every assignment writes the name into the container and saves it at once, so load itself
        // persists whatever selection it settles on.
        private set {
            m_selectedCharacter = value;
            container.data = m_selectedCharacter;
            container.save();
        }
    }
    public static List<CharacterData> characters;
    public static List<CharacterData> freeUnlockableCharacters;
    public static event System.Action characterChangedEvent;
    private static Dictionary<string, CharacterData> characterDictionary;

    private static CharacterSelectionContainer container;
    private static string m_selectedCharacter;

    public static bool areAllCharactersUnlocked {
        get {
            for(int i = characters.Count-1; i >= 0; i--) {
                if(!characters[i].isUnlocked) {
                    return false;
                }
            }
            return true;
        }
    }

    public static bool areAllCharactersAtDefaultUnlockStates {
        get {
            for(int i = characters.Count-1; i >= 0; i--) {
                // The check is true when no character other than the default is unlocked.
                if(characters[i].isUnlocked && characters[i].name != DEFAULT_CHARACTER) {
                    return false;
                }
            }
            return true;
        }
    }


    /// <summary>
    /// Loads all character selection.
    /// </summary>
    public static void load () {

        container = DataContainer.create<CharacterSelectionContainer>(SAVE_KEY);

        // A first run with no saved list starts with only the default character unlocked.
        if(container.unlockedCharacters == null) {
            container.unlockedCharacters = new string[] { DEFAULT_CHARACTER };
        }
        selectedCharacter = container.data;

        var prefabs = Resources.LoadAll<GameObject>(PREFAB_PATH );
        int length = prefabs.Length;

        characters = new List<CharacterData>(length);
        characterDictionary = new Dictionary<string, CharacterData>(length);

        CharacterData data ;

        for(int i = 0; i < length; i++) {
            // Each prefab needs a CharacterDataComponent, and the default character is unlocked
            // whatever the saved list says.
            data = new CharacterData(prefabs[i].GetComponent<CharacterDataComponent>());
            if(data.name == DEFAULT_CHARACTER) {
                data.isUnlocked = true;
            }
            characters.Add(data);
            // Dictionary.Add throws on a repeated key, so character names must be unique across
            // prefabs.
            characterDictionary.Add(data.name, data);
        }

        // A saved name with no matching prefab falls back to the default, which the setter then
        // saves.
        if(!characterDictionary.ContainsKey(m_selectedCharacter)) {
            selectedCharacter = DEFAULT_CHARACTER;
        }

        length = container.unlockedCharacters.Length;

        for(int i = 0; i < length; i++ ) {
            // Saved names with no matching prefab are skipped; for example, a list holding
            // Salaryman and a name with no prefab unlocks only Salaryman.
            if(characterDictionary.TryGetValue(container.unlockedCharacters[i], out data)) {
                data.isUnlocked = true;
            }
        }
        freeUnlockableCharacters = characters.FindAll(CharacterData.isCharacterUnlockableForFree);
    }

    /// <summary>
    /// Save the results of unplocked characters. Call when a new character
    /// is unplocked.
    /// </summary>
    public static void save() {
        // The new array keeps the order of characters, because the backward loop fills the same
        // index it reads.
        var unlockedCharacters = characters.FindAll(CharacterData.isCharacterUnlocked);
        int numberOfUnlockedCharacters = unlockedCharacters.Count;
        container.unlockedCharacters = new string[numberOfUnlockedCharacters];
        for(int i = numberOfUnlockedCharacters-1; i > -1; i--) {
            container.unlockedCharacters[i] = unlockedCharacters[i].name;
        }
        container.save();
    }

    /// <summary>
    /// Selects the specified character.
    /// </summary>
    /// <param name="_character">character's asset name</param>
    public static void select(string _character) {
        // Reselecting the current character neither saves nor raises the event.
        if(_character == m_selectedCharacter) {
            return;
        }
        selectedCharacter = _character;
        if(characterChangedEvent != null) {
            characterChangedEvent();
        }
    }

    /// <summary>
    /// Gets the character data.
    /// </summary>
    /// <returns>The character data.</returns>
    /// <param name="_characterAssetName">character's asset name</param>
    public static CharacterData getCharacterData(string _characterAssetName) {
        CharacterData data;
        if(characterDictionary.TryGetValue(_characterAssetName, out data)) {
            return data;
        } else {
            return null;
        }
    }
}
