/*
 * Pause after the player dies: entering arms a shared timer that moves to the post-game screen
 * after DELAY_EXIT_GAME, and exiting clears it so an early exit leaves no pending transition
 * behind.
 */
using UnityEngine;


public class EndGameWaitState : GameState
{
    public const float DELAY_EXIT_GAME = 1.7F;
    
    static Timer deathDelayTimer;
    
    public EndGameWaitState(GameStateID _id) : base(_id) {}
    
    public override void enter()
    {
        // The timer is created once, kept across scene loads and reused by every later entry.
        if (deathDelayTimer == null)
        {
            deathDelayTimer = Timer.create();
            deathDelayTimer.name = "DeathDelayTimer";
            GameObject.DontDestroyOnLoad(deathDelayTimer.gameObject);
        }
        
        base.enter();
        
        deathDelayTimer.setTimer(DELAY_EXIT_GAME, exitPlay, false);
    }
    
    public override void exit()
    {
        deathDelayTimer.resetClear();
        base.exit();
    }
    
    void exitPlay()
    {
        ValvorioGame.goToState(GameState.postGameState, false, false);
    }
}
