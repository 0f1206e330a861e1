/*
 * Earn-coins screen that reports and shows an ad as soon as it is entered, then lets the gift
 * button switch the Back handler on and off while the state is active.
 */
using UnityEngine;

public class EarnCoinState : GameState
{
    public EarnCoinState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        ValvorioAnalytics.reportAd(ValvorioAnalytics.AdShownType.EarnCoins);
        ValvorioAdSystem.show();

        handleBackButtonAvailability(true);

        GiftButton.backButtonVisibilityChanged += handleBackButtonAvailability;

        base.enter();
    }

    /// <summary>
    /// Called with true on enter, by the gift button event while active, and with false on exit, so
    /// the Back handler is removed however the state ends.
    /// </summary>
    private void handleBackButtonAvailability(bool _isBackAvailable)
    {
        if (_isBackAvailable)
            EventManager.StartListening(ValvorioEvent.Back, backToPostGame);
        else
            EventManager.StopListening(ValvorioEvent.Back, backToPostGame);
    }

    public override void exit()
    { 
        GiftButton.backButtonVisibilityChanged -= handleBackButtonAvailability;

        handleBackButtonAvailability(false);

        base.exit();
    }

    void backToPostGame()
    {
        ValvorioGame.goToState(GameState.postGameState, false, false);
    }
}
