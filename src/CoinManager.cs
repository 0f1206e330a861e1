using Valvorio;
using UnityEngine;

/// <summary>
/// Handles coin spawning. There should only be one instance at a time!.
/// Due to problems with collecting too much money in a reserver, and
/// having almost no money coming in at the beginning, have to design
/// so that coins come in semi-random at the beginning. Then reserve is drained
/// at a constant rate.
/// </summary>
public class CoinManager : MonoBehaviour {

    /// <summary>
    /// Once more than 10 coins have built up in the reserve, draining starts and continues until
    /// the reserve reaches 0.
    /// </summary>
    private static int reserveFloodLimit = 10;
    private static int reserve;
    private static bool isReserveDraining;
    private static Room currentRoom;

	public static void init() {
        // The first room after init is never settled, because currentRoom is null at that point.
        currentRoom = null;
        Room.roomEnteredEvent -= onRoomEntered;
        Room.roomEnteredEvent += onRoomEntered;
        GameModule.exitGame -= onExitGame;
        GameModule.exitGame += onExitGame;
    }

    private static void onExitGame() {
        CoinWallet.save();
    }

    /// <summary>
    /// For the last room (currentRoom reference), check how many coins have
    /// have spawned. If more than threshold, add to reserve. Then, set currentRoom
    /// reference to the latest room.
    /// </summary>
    private static void onRoomEntered(int _newRoomNumber) {
        // For the first room, currentRoom reference is null so can't check
        if(currentRoom != null) {

            // We now have one more room to check for how many coins have vanished
            int vanishedCoins = currentRoom.coinSpawnMaximumBeforeReserve - currentRoom.coinsSpawned;
            reserve += vanishedCoins;

            // Adjust coin population count
            if(!isReserveDraining && reserve > reserveFloodLimit) {
                isReserveDraining = true;
            }
        }

        // The room the player just left is settled before the reference moves on to the new room.
        currentRoom = Room.getLatestRoom();
    }

    /// <summary>
    /// There are a fixed number of coins that can spawn for each room. If more than that number of
    /// boxes get broken in the room, then the reserve is periodically drained to balance the number
    /// of coins with bonus coins that may spawn.
    /// </summary>
    public static void requestCoinSpawn(GameObject _brokenObject) {
        // This throws if called before the first room has been entered, because currentRoom is
        // null until then.
        if(currentRoom.coinsSpawned < currentRoom.coinSpawnMaximumBeforeReserve) {
            // Range(0,3) returns 0, 1 or 2, so each broken object has a 1 in 3 chance of dropping
            // a coin, both within the room quota and while draining.
            if(Random.Range(0, 3) == 0) {
                spawnCoin(_brokenObject.transform.position);
                currentRoom.coinsSpawned++;
            }
        }
        else if(isReserveDraining && Random.Range(0,3) == 0) {
            spawnCoin(_brokenObject.transform.position);
            reserve--;
            if(reserve <= 0) {
                isReserveDraining = false;
            }
        }
    }

    private static void spawnCoin(Vector3 _worldPosition) {
        Instantiate(Resources.Load<GameObject>("Coin"), _worldPosition, Quaternion.identity);
    }

    /// <summary>
    /// Cleanup
    /// </summary>
    private void OnDestroy() {
        currentRoom = null;
        // These are static handlers, so they must be removed when the object is destroyed, or a
        // later init would hook them again.
        Room.roomEnteredEvent -= onRoomEntered;
        GameModule.exitGame -= onExitGame;
    }
}
