/*
 * Character trial screen that only routes input: Forward goes on to the pre-game menu and Back
 * returns to the post-game screen, with both handlers registered on enter and removed on exit.
 */
using UnityEngine;

public class CharacterTrialState : GameState
{
    public CharacterTrialState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, backToPostGame);
        EventManager.StartListening(ValvorioEvent.Forward, characterSelected);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, backToPostGame);
        EventManager.StopListening(ValvorioEvent.Forward, characterSelected);

        base.exit();
    }

    void characterSelected()
    {
        ValvorioGame.goToState(GameState.preGameState, false, false);
    }

    void backToPostGame()
    {
        ValvorioGame.goToState(GameState.postGameState, false, false);
    }
}
