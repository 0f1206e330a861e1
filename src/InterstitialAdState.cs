/*
 * Shows an interstitial every few rounds to players who have never bought anything, then moves on
 * to the pre-game menu. The round counter is static. It is lowered each time the top-level game
 * state is entered, through a subscription made once in the constructor.
 */
using UnityEngine;
using System;

public class InterstitialAdState : GameState
{
    public const int ROUNDS_UNTIL_AD_DEFAULT = 6;

    public static int roundsUntilAd { get; private set; }

    public static event Action roundUntilAdUpdatedEvent;

    public InterstitialAdState(GameStateID _id) : base(_id)
    {
        roundsUntilAd = ROUNDS_UNTIL_AD_DEFAULT;
        TopGameState.anyGameState.enterStateEvent += countDownRounds;
    }

    private void countDownRounds()
    {
        roundsUntilAd--;       
    }

    public override void enter()
    {
        base.enter();     

        bool purchasedAnything = ValvorioUnibillStore.hasPlayerMadeAnyPurchasesEver();

        // Example: starting at 6, the counter reaches 0 after six play sessions. That entry shows
        // the ad and waits for it to close or time out, and the reset below puts the counter back
        // to 6. Players with any purchase skip straight on.
        if (!purchasedAnything && roundsUntilAd < 1)
        {
            AdProvider.adClosedEvent -= goToNextState;
            AdProvider.adClosedEvent += goToNextState;

            ValvorioAdSystem.noAdFoundTimeoutEvent -= goToNextState;
            ValvorioAdSystem.noAdFoundTimeoutEvent += goToNextState;

            ValvorioAnalytics.reportAd(ValvorioAnalytics.AdShownType.Interstitial);
            ValvorioAdSystem.show();

            
        }
        else goToNextState();

        if (roundsUntilAd <= 0)
            roundsUntilAd = ROUNDS_UNTIL_AD_DEFAULT;

        if ( roundUntilAdUpdatedEvent != null) roundUntilAdUpdatedEvent();

        // SKIP button
        EventManager.StartListening(ValvorioEvent.Play, goToNextState);
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Play, goToNextState);

        AdProvider.adClosedEvent -= goToNextState;
        ValvorioAdSystem.noAdFoundTimeoutEvent -= goToNextState;

        base.exit();
    }

    void goToNextState()
    {
        ValvorioGame.goToState(GameState.preGameState, true, false);
    }

}
