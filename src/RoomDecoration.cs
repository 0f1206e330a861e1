using UnityEngine;

/// <summary>
/// Something in a room that dresses itself when the room is entered.
/// </summary>
public class RoomDecoration : MonoBehaviour {

    public virtual void Decorate() {
    }
}
