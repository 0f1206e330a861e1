using UnityEngine;

/// <summary>
/// The door out of a room; the player breaks it with a tap.
/// </summary>
public class NextRoomDoor : MonoBehaviour {

    public static event System.Action<NextRoomDoor> doorBroken;

    void OnClick() {
        Destroy(gameObject);
        if(doorBroken != null) {
            doorBroken(this);
        }
    }
}
