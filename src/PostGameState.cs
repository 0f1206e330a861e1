/*
 * Post-game hub where each button event opens a side screen: free gift, prize machine, earn coins
 * or character trial, most of which route Back here again. Handlers are registered on enter and
 * removed on exit.
 */
using UnityEngine;

public class PostGameState : GameState
{
    public PostGameState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, returnToMenu);
        EventManager.StartListening(ValvorioEvent.FreeGift, freeGift);
        EventManager.StartListening(ValvorioEvent.WinPrize, winPrize);
        EventManager.StartListening(ValvorioEvent.EarnCoin, earnCoin);
        EventManager.StartListening(ValvorioEvent.CharacterTrial, characterTrial);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, returnToMenu);
        EventManager.StopListening(ValvorioEvent.FreeGift, freeGift);
        EventManager.StopListening(ValvorioEvent.WinPrize, winPrize);
        EventManager.StopListening(ValvorioEvent.EarnCoin, earnCoin);
        EventManager.StopListening(ValvorioEvent.CharacterTrial, characterTrial);

        base.exit();
    }

    void characterTrial()
    {
        ValvorioGame.goToState(GameState.characterTrialState, false, false);
    }

    void freeGift()
    {
        ValvorioGame.goToState(GameState.freeGiftState, false, false);
    }

    void winPrize()
    {
        ValvorioGame.goToState(GameState.winPrizeState, false, false);
    }

    void earnCoin()
    {
        ValvorioGame.goToState(GameState.earnCoinState, false, false);
    }

    /// <summary>
    /// Back goes through the interstitial ad state, which may show an ad before reaching the
    /// pre-game menu.
    /// </summary>
    void returnToMenu()
    {
        ValvorioGame.goToState(GameState.interstitialAdState, false, true);
    }
}
