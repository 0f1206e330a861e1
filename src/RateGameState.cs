/*
 * Pass-through state: after base.enter runs, entering opens the rating page and immediately
 * returns to the post-game screen.
 */
using UnityEngine;

public class RateGameState : GameState
{
    public RateGameState(GameStateID _id) : base(_id) { }

    public override void enter()
    {   
        base.enter();

        ValvorioUniRate.goToRateGameDirectly();
        returnToPostGame();
    }

    public override void exit()
    {   
        base.exit();
    }

    void returnToPostGame()
    {
        ValvorioGame.goToState(GameState.postGameState, false, false);
    }
}
