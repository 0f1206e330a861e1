/*
 * Ties the life of a round to game state and door events; it subscribes in Awake and removes the
 * same handlers in OnDestroy. Entering any game state turns enemies on, resets the room count,
 * raises gameStarting and builds the first room. Leaving that state turns enemies off and raises
 * exitGame. Entering the end-game wait state raises gameEnded. Each room built is kept in rooms
 * until the load transition destroys them all.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the rounds: a round starts when the game category is entered and builds the first room;
/// each broken door leads to a new room. The rooms are cleared when the game reloads.
/// </summary>
public class GameModule : MonoBehaviour {

    private const string ROOM_PREFAB = "Room";

    public static event System.Action gameStarting;
    public static event System.Action gameEnded;
    public static event System.Action exitGame;

    private List<Room> rooms = new List<Room>();
    private int roomNumber;

    void Awake() {
        TopGameState.anyGameState.enterStateEvent += startRound;
        TopGameState.anyGameState.exitStateEvent += leaveRound;
        GameState.endGameWaitState.enterStateEvent += onPlayerDeath;
        NextRoomDoor.doorBroken += onDoorBroken;
        ValvorioGame.loadTransitionEvent += clearRooms;
    }

    void OnDestroy() {
        TopGameState.anyGameState.enterStateEvent -= startRound;
        TopGameState.anyGameState.exitStateEvent -= leaveRound;
        GameState.endGameWaitState.enterStateEvent -= onPlayerDeath;
        NextRoomDoor.doorBroken -= onDoorBroken;
        ValvorioGame.loadTransitionEvent -= clearRooms;
    }

    private void startRound() {
        EnemySpawner.setEnemiesAllowed(true);
        // The count is reset before enterNextRoom, which increments it first, so the first room of
        // each round is numbered 1.
        roomNumber = 0;
        if(gameStarting != null) {
            gameStarting();
        }
        enterNextRoom();
    }

    private void leaveRound() {
        EnemySpawner.setEnemiesAllowed(false);
        if(exitGame != null) {
            exitGame();
        }
    }

    private void onPlayerDeath() {
        if(gameEnded != null) {
            gameEnded();
        }
    }

    private void onDoorBroken(NextRoomDoor _door) {
        enterNextRoom();
    }

    private void enterNextRoom() {
        Room room = ResourcesHelper.LoadAndInstantiate(ROOM_PREFAB).GetComponent<Room>();
        // Rooms from earlier rounds stay in the list, because only clearRooms empties it and
        // startRound does not call it.
        rooms.Add(room);
        roomNumber++;
        room.enter(roomNumber);
    }

    private void clearRooms() {
        foreach(Room room in rooms) {
            Destroy(room.gameObject);
        }
        // The list is emptied after the destroy loop, so a later clear does not reach rooms that
        // were already destroyed.
        rooms.Clear();
    }
}
