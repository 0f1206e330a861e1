/*
 * Entering a room makes it the latest room, refreshes its floor and each decoration, may spawn an
 * enemy, points the floating arrow at the door, and then raises roomEnteredEvent with the room's
 * number.
 */
using UnityEngine;

/// <summary>
/// One room of a round, built from the Room prefab: its floor, decorations, door and power-ups.
/// </summary>
public class Room : MonoBehaviour {

    public static event System.Action<int> roomEnteredEvent;

    private static Room latestRoom;

    public int coinsSpawned;
    public int coinSpawnMaximumBeforeReserve = 5;

    [SerializeField]
    private FloorMaterialReplace floor;
    [SerializeField]
    private RoomDecoration[] decorations;
    [SerializeField]
    private Renderer doorRenderer;

    public static Room getLatestRoom() {
        return latestRoom;
    }

    public void enter(int _roomNumber) {
        latestRoom = this;
        floor.replace();
        foreach(RoomDecoration decoration in decorations) {
            decoration.Decorate();
        }
        // An enemy spawns only when spawning is on and the number has reached nextEnemyRoom; for
        // example, room 3 spawns one when nextEnemyRoom is 3, but room 2 does not.
        if(EnemySpawner.spawnEnemies && _roomNumber >= EnemySpawner.nextEnemyRoom) {
            EnemySpawner.spawnEnemy(transform.position);
        }
        FloatingArrow.stickToTarget(doorRenderer);
        if(roomEnteredEvent != null) {
            roomEnteredEvent(_roomNumber);
        }
    }
}
