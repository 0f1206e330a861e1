/*
 * While active, listens for the post-game state being entered and then moves the top-level machine
 * to the any-menu state; removing before adding keeps the handler attached once.
 */
using UnityEngine;

public class AnyGameState : GameState {
    public AnyGameState(GameStateID _id) : base(_id) {}

    public override void enter() {
        GameState.postGameState.enterStateEvent -= changeState;
        GameState.postGameState.enterStateEvent += changeState;
        base.enter();
    }

    public override void exit() {
        GameState.postGameState.enterStateEvent -= changeState;
        base.exit();
    }

    private void changeState() {
        TopGameState.goToState(TopGameState.anyMenuState);
    }
}
