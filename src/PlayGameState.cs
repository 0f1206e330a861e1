/*
 * Active gameplay: Back pauses the game, and a player death plays the slam effect and moves to the
 * end-game wait state, which later leads to the post-game screen. Both handlers exist only between
 * enter and exit.
 */
using UnityEngine;

public class PlayGameState : GameState
{
    public PlayGameState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, pauseGame);
        EventManager.StartListening(ValvorioEvent.PlayerDeath, exitPlayToWaitState);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, pauseGame);
        EventManager.StopListening(ValvorioEvent.PlayerDeath, exitPlayToWaitState);

        base.exit();
    }

    void pauseGame()
    {
        ValvorioGame.goToState(GameState.pauseGameState, false, false);
    }

    void exitPlayToWaitState()
    {
        AudioManager.playEffect(AudioID.SlamInScreen);
        ValvorioGame.goToState(GameState.endGameWaitState, false, false);
    }
}
