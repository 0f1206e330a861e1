/*
 * While active, listens for the play state being entered and then moves the top-level machine to
 * the any-game state; removing before adding keeps the handler attached once.
 */
using UnityEngine;

public class AnyMenuState : GameState {
    public AnyMenuState(GameStateID _id): base (_id) {}

    public override void enter() {
        GameState.playGameState.enterStateEvent -= changeState;
        GameState.playGameState.enterStateEvent += changeState;
        base.enter();
    }

    public override void exit() {
        GameState.playGameState.enterStateEvent -= changeState;
        base.exit();
    }

    private void changeState() {
        TopGameState.goToState(TopGameState.anyGameState);
    }
}
