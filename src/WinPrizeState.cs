/*
 * Prize machine screen. WinPrize takes 100 coins and raises startRollingEvent so listeners run the
 * roll. Play applies the last rolled prize and returns to the pre-game menu, and Back returns to
 * the post-game screen.
 */
using UnityEngine;
using System;

public class WinPrizeState : GameState
{
    public WinPrizeState(GameStateID _id) : base(_id) {

    }

    public enum PrizeState
    {
        ReadyToRoll,
        DisplayingPrize,
    }

    public static event Action startRollingEvent;
    
    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, backToPostGame);

        EventManager.StartListening(ValvorioEvent.WinPrize, rollForPrize);
            
        EventManager.StartListening(ValvorioEvent.Play, goPlayWithNewToy);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, backToPostGame);

        EventManager.StopListening(ValvorioEvent.WinPrize, rollForPrize);
            
        EventManager.StopListening(ValvorioEvent.Play, goPlayWithNewToy);

        base.exit();
    }

    void rollForPrize()
    {
        // The cost is taken and saved before the roll event fires.
        CoinWallet.addCoins(-100);
        CoinWallet.save();

        if (startRollingEvent != null) startRollingEvent();
    }

    /// <summary>
    /// Only character and weapon prizes are applied; any other prize, or none, still leads to the
    /// pre-game menu.
    /// </summary>
    void goPlayWithNewToy()
    {
        WinPrizeStateUI.Prize prize = WinPrizeStateUI.lastRolledPrize;

        if (prize is WinPrizeStateUI.CharacterPrize)
        {
            CharacterSelector.select(((WinPrizeStateUI.CharacterPrize)prize).character.name);
        }
        else if(prize is WinPrizeStateUI.WeaponPrize)
        {
            WeaponManager.selectedWeapon = ((WinPrizeStateUI.WeaponPrize)prize).weaponID;
        }

        ValvorioGame.goToState(GameState.preGameState, true, false);
    }

    void backToPostGame()
    {
        ValvorioGame.goToState(GameState.postGameState, false, false);
    }
}
