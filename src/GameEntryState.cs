/*
 * Serializable pair of a concrete state and the top-level category it belongs to, with presets for
 * starting in play, in the pre-game menu, or at the post-game screen.
 */
using UnityEngine;

[System.Serializable]
public class GameEntryState
{
    public GameState state;
    public GameState stateCategory;

    public static GameEntryState designatedEntryState = null;

    public GameEntryState(GameState _state, GameState _stateCategory)
    {
        this.state = _state;
        this.stateCategory = _stateCategory;
    }

    /// <summary>
    /// Each preset getter builds a new instance on every access.
    /// </summary>
    public static GameEntryState DirectToPlay
    {
        get
        {
            return new GameEntryState(GameState.playGameState, TopGameState.anyGameState);
        }
    }

    public static GameEntryState DefaultToMenu
    {
        get
        {
            return new GameEntryState(GameState.preGameState, TopGameState.anyMenuState);
        }
    }

    public static GameEntryState DebugToPostGame
    {
        get
        {
            return new GameEntryState(GameState.postGameState, TopGameState.anyMenuState);
        }
    }

}
