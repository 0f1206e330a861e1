/*
 * Each gift claim restarts a shared, persisted countdown with a longer interval and bumps a saved
 * claim count; the count picks the next interval from timeSpans. The timer is taken from the
 * active player data when the state is built and is static, so isFreeGiftAvailable can read it
 * from anywhere. While the state is active, Back returns to the post-game screen whenever the gift
 * button reports Back as available.
 */
using UnityEngine;

/// <summary>
/// Holds and manages the state of THE FREE GIFT TIMER
/// 
/// </summary>
public class FreeGiftState : GameState
{
    const string FREE_GIFT_COUNT_SAVE = "giftCount";

    private IntContainer freeGiftCount;

    private static DateTimer freeGiftTimer;      

    //Intervals per free gift click!
    TimeSpanConfiguration[] timeSpans = new TimeSpanConfiguration[] 
    { new TimeSpanConfiguration(0,3),
      new TimeSpanConfiguration(0,6),
      new TimeSpanConfiguration(0,10),
      new TimeSpanConfiguration(0,15),
      new TimeSpanConfiguration(0,30),
      new TimeSpanConfiguration(1,0),
      new TimeSpanConfiguration(2,0),
      new TimeSpanConfiguration(3,0),
      new TimeSpanConfiguration(3,0),
      new TimeSpanConfiguration(3,0),
      new TimeSpanConfiguration(6,0)
    }; 

    public FreeGiftState(GameStateID _id) : base(_id)
    {
        freeGiftCount = DataContainer.create<IntContainer>(FREE_GIFT_COUNT_SAVE);
        freeGiftTimer = PlayerGameData.activeInstance.freeGiftTimer;
    }

    /// <summary>
    /// Free gift timer status.  
    /// </summary>
    /// <value>The gift available.</value>
    public static bool isFreeGiftAvailable { get { return freeGiftTimer.isElapsed; } }

    public void debugResetFreeGiftTimer()
    {
        freeGiftTimer.finish();
    }

    public override void enter()
    {
        handleBackButtonAvailability(true);

        GiftButton.backButtonVisibilityChanged += handleBackButtonAvailability;

        base.enter();
    }

    public override void exit()
    {
        GiftButton.backButtonVisibilityChanged -= handleBackButtonAvailability;

        handleBackButtonAvailability(false);

        base.exit();
    }

    private void handleBackButtonAvailability(bool _isBackAvailable)
    {
        if (_isBackAvailable)
            EventManager.StartListening(ValvorioEvent.Back, backToPostGame);
        else
            EventManager.StopListening(ValvorioEvent.Back, backToPostGame);
    }

    /// <summary>
    /// The interval is chosen from the count before it is incremented, so the first claim uses the
    /// first entry; the timer and the count are both saved here.
    /// </summary>
    private void resetTimer()
    {
        //set the timer with a new interval
        freeGiftTimer.setTimer(getGraduallyIncreasingTimeSpan(), null);
        freeGiftTimer.save();

        freeGiftCount.data++;
        freeGiftCount.save();
    }

    private System.TimeSpan getGraduallyIncreasingTimeSpan()
    {
        int index = freeGiftCount.data;
        // Counts past the end of the table reuse the last entry: a count of 11 and a count of 20
        // both give index 10.
        if (index > timeSpans.Length - 1) index = timeSpans.Length - 1;

        TimeSpanConfiguration timeSpanConfig = timeSpans[index];
        return new System.TimeSpan(timeSpanConfig.hours, timeSpanConfig.minutes, 0);
    }

    private void backToPostGame()
    {
        ValvorioGame.goToState(GameState.postGameState, false, false);
    }

    /// <summary>
    /// Restarts the countdown before paying out, and returns the coin amount reported by
    /// CoinWallet.
    /// </summary>
    public int giveGift()
    {
        resetTimer();
        return CoinWallet.giveFreeGiftCoins();
    }
}
