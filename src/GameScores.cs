/*
 * Counts the rooms passed in a run and keeps a saved high score. initialize hooks game start, door
 * breaks and game exit: start resets the score to zero, each broken door adds one, and exit stores
 * a beaten high score and sends the run's score to the leaderboard.
 */
using Valvorio;
using UnityEngine;

/// <summary>
/// Keeps track of the current score and the saved highscore.
/// </summary>
public static class GameScores {

    private const string SAVEKEY_HISCORE = "hiscore";
    private static IntContainer topScoreContainer;
    public static event System.Action highScoreChangedEvent;
    public static event System.Action scoreChangedEvent;
    public static int currentScore { get; private set; }
    public static int highscore { get; private set; }

    public static void initialize() {
        // The high score is read from storage only on the first call.
        if(topScoreContainer == null) {
            topScoreContainer = DataContainer.create<IntContainer>(SAVEKEY_HISCORE);
            highscore = topScoreContainer.data;
        }
        // Unsubscribing before subscribing keeps each handler from being attached twice when
        // initialize runs more than once.
        GameModule.gameStarting -= onEnterGame;
        GameModule.gameStarting += onEnterGame;
        GameModule.exitGame -= onExitGame;
        GameModule.exitGame += onExitGame;

        // The empty handler keeps scoreChangedEvent non-null, so it can be raised without a null
        // check.
        scoreChangedEvent -= onScoreChanged;
        scoreChangedEvent += onScoreChanged;

        NextRoomDoor.doorBroken -= onRoomEnter;
        NextRoomDoor.doorBroken += onRoomEnter;
    }

    public static void clearListeners() {
        scoreChangedEvent -= onScoreChanged;

        GameModule.gameStarting -= onEnterGame;
        NextRoomDoor.doorBroken -= onRoomEnter;
        GameModule.exitGame -= onExitGame;
    }

    private static void onEnterGame() {
        currentScore = 0;
        scoreChangedEvent();
    }

    private static void onScoreChanged() {
    }

    public static void setHiScore(int _score) {
        highscore = _score;
        // Listeners hear of the new high score before it is written to storage.
        if(highScoreChangedEvent != null) {
            highScoreChangedEvent();
        }
        topScoreContainer.data = highscore;
        topScoreContainer.save();
    }

    /// <summary>
    /// Saves the current score if it is higher than the highscore.
    /// </summary>
    private static void onExitGame() {
        // For a run of 12 against a high score of 10, 12 is saved; the score is sent to the
        // leaderboard either way.
        if(currentScore > highscore) {
            setHiScore(currentScore);
        }
        ValvorioLeaderBoards.sendScore(currentScore);
    }

    private static void onRoomEnter(NextRoomDoor _door) {
        currentScore++;
        scoreChangedEvent();
        
    }
}
