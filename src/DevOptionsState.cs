/*
 * Developer options screen whose only behaviour is sending Back to the options screen; the handler
 * is attached on enter and detached on exit, so it cannot fire from any other state.
 */
using UnityEngine;
using UnityEngine.Events;


public class DevOptionsState : GameState
{    
    public DevOptionsState(GameStateID _id) : base(_id) {
        
    }
        
    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, exitToOptions);
        
        base.enter();        
    }
    
    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, exitToOptions);

        base.exit();
    }
    
    void exitToOptions()
    {
        ValvorioGame.goToState(GameState.optionsState, false, false);
    }
}
