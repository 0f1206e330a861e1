using UnityEngine;

/// <summary>
/// Sits on each prefab in Resources/CharacterSelectors: the character's product id and whether
/// the prize machine can give it for free.
/// </summary>
public class CharacterDataComponent : MonoBehaviour {

    public string id;
    public bool isUnlockableForFree;
}
