/*
 * Options screen: Back returns to the pre-game menu, and completing the tap pattern opens the
 * developer options. The pattern handler is removed before it is added, so repeated entries leave
 * a single subscription.
 */
using UnityEngine;

public class OptionsState : GameState
{

    public OptionsState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, exitToPreGame);

        TapPatternTracker.patternCompletedEvent -= goToDevOptions;
        TapPatternTracker.patternCompletedEvent += goToDevOptions;

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, exitToPreGame);

        TapPatternTracker.patternCompletedEvent -= goToDevOptions;

        base.exit();
    }

    void exitToPreGame()
    {
        ValvorioGame.goToState(GameState.preGameState, false, false);
    }

    void goToDevOptions()
    {
        ValvorioGame.goToState(GameState.devOptionsState, false, false);
    }
}
