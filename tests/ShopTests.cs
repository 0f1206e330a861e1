/*
 * Drives the shop, prize, gift and ad screens through the Game helper. Outcomes are read from
 * static game data, from the save containers and from the captured console, where dialogs and stub
 * services print their text. On the shop screens a click chooses a card and the Play event then
 * acts on it. Billing.paid decides whether a store purchase succeeds, and Game.Dispose sets it
 * back to false. Wallet amounts are set directly so that each price check starts from a known
 * number.
 */
using System;
using UnityEngine;
using Xunit;

public class ShopTests {
    [Fact]
    public void aPaidCharacterIsUnlockedThenSelectedAndSaved() {
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.CharacterSelect);
            // Clicking a card only chooses it; the following Play trigger is what acts on it.
            game.send("Astronaut", "OnClick");
            // With the purchase paid, the first Play unlocks the character. The second Play
            // selects it, and both the selection and the unlock list are saved under "sc".
            Billing.paid = true;
            game.trigger(ValvorioEvent.Play);
            Assert.True(CharacterSelector.getCharacterData("Astronaut").isUnlocked);
            Assert.False(CharacterSelector.areAllCharactersAtDefaultUnlockStates);
            game.trigger(ValvorioEvent.Play);
            // Reading the "sc" container checks the saved state, not only the state held in
            // memory.
            CharacterSelectionContainer saved = DataContainer.create<CharacterSelectionContainer>("sc");
            Assert.Equal("Astronaut", saved.data);
            Assert.Contains("Astronaut", saved.unlockedCharacters);
        }
    }

    [Fact]
    public void aLockedCharacterIsRefusedByTheStoreOrComesOnlyFromThePrizeMachine() {
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.CharacterSelect);
            game.send("Astronaut", "OnClick");
            // Unpaid, Play on the paid character brings up the store's refusal dialog, which the
            // positive button then dismisses.
            game.trigger(ValvorioEvent.Play);
            Assert.Contains("[Dialog] 购买失败", game.output.ToString());
            game.send("DialogPositive", "OnClick");
            game.send("Ninja", "OnClick");
            // Play on Ninja brings up the locked dialog instead of starting a purchase, and the
            // default character stays selected.
            game.trigger(ValvorioEvent.Play);
            Assert.Contains("[Dialog] 人物锁定", game.output.ToString());
            Assert.False(CharacterSelector.getCharacterData("Astronaut").isUnlocked);
            Assert.Equal(CharacterSelector.DEFAULT_CHARACTER, CharacterSelector.selectedCharacter);
            // Unlocking Ninja by hand still leaves Astronaut locked, so not every character counts
            // as unlocked.
            CharacterSelector.getCharacterData("Ninja").isUnlocked = true;
            Assert.False(CharacterSelector.areAllCharactersUnlocked);
        }
    }

    [Fact]
    public void aWeaponIsBoughtWhenPaidThenSelected() {
        // WeaponManager.weapons is static and Game.Dispose does not reset it. Ownership is
        // therefore cleared before the game starts, and the Laser entry is kept for the later
        // checks.
        WeaponData laser = WeaponManager.weapons[(int)WeaponID.Laser];
        laser.isOwned = WeaponManager.weapons[(int)WeaponID.Shotgun].isOwned = false;
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.CharacterSelect);
            game.trigger(ValvorioEvent.WeaponSelect);
            // Shotgun brings up the weapon-locked dialog rather than starting a purchase.
            game.send("Shotgun", "OnClick");
            game.trigger(ValvorioEvent.Play);
            Assert.Contains("[Dialog] 武器锁定", game.output.ToString());
            game.send("Laser", "OnClick");
            // Unpaid, Play leaves Laser unowned. Once paid, Play buys it, and a further Play
            // selects it and saves its id under "weapon".
            game.trigger(ValvorioEvent.Play);
            Assert.False(laser.isOwned);
            Billing.paid = true;
            game.trigger(ValvorioEvent.Play);
            Assert.True(laser.isOwned);
            game.trigger(ValvorioEvent.Play);
            Assert.Equal(WeaponID.Laser, WeaponManager.selectedWeapon);
            Assert.Equal(WeaponID.Laser, (WeaponID)DataContainer.create<IntContainer>("weapon").data);
        }
    }

    [Fact]
    public void anUpgradeIsBoughtWithTokensRefusedWithoutAndLockedWhenMaxed() {
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.CharacterSelect);
            game.trigger(ValvorioEvent.UpgradeShop);
            game.send("FrenzyDuration", "OnClick");
            // 100 tokens buy exactly the first level, taking the level to 1 and the wallet to 0,
            // so the next Play is refused.
            PlayerGameData.activeInstance.tokenWallet.tokens = 100;
            game.trigger(ValvorioEvent.Play);
            Assert.Equal((1, 0), (Frenzy.durationLevel, PlayerGameData.activeInstance.tokenWallet.tokens));
            game.trigger(ValvorioEvent.Play);
            Assert.Contains("[Dialog] 没有足够的令牌", game.output.ToString());
            Assert.Equal(1, Frenzy.durationLevel);
            PlayerGameData.activeInstance.tokenWallet.tokens = 10000;
            // From level 1 with 10000 tokens, five Plays end at level 5 with 8600 tokens. That is
            // 1400 spent on four level-ups, and the try at level 5 plays the locked-button sound
            // instead.
            for(int i = 0; i < 5; i++) {
                game.trigger(ValvorioEvent.Play);
            }
            Assert.Equal((5, 8600), (Frenzy.durationLevel, PlayerGameData.activeInstance.tokenWallet.tokens));
            Assert.Contains("plays ButtonLocked", game.output.ToString());
        }
    }

    [Fact]
    public void theCoinDoublerIsOfferedWhenNoCardIsCentred() {
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.CharacterSelect);
            game.trigger(ValvorioEvent.UpgradeShop);
            // With no card clicked, Play offers the coin doubler: it is refused while unpaid and
            // enabled once paid.
            game.trigger(ValvorioEvent.Play);
            Assert.Contains("[Billing] coindoubler refused", game.output.ToString());
            Billing.paid = true;
            game.trigger(ValvorioEvent.Play);
            Assert.True(CoinDoubler.isEnabled);
            // Clearing the captured output limits the check to the next Play, which must not reach
            // billing again once the doubler is owned.
            game.output.GetStringBuilder().Clear();
            game.trigger(ValvorioEvent.Play);
            Assert.DoesNotContain("Billing", game.output.ToString());
        }
    }

    [Fact]
    public void aSuperWeaponIsUpgradedOrSelectedOrRefused() {
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.CharacterSelect);
            game.trigger(ValvorioEvent.SuperWeaponSelect);
            SuperWeaponData tornado = SuperWeaponManager.superWeapons[(int)SuperWeaponID.Tornado];
            // Airstrike is selected, Tornado is at level 0 and the wallet holds 100 tokens. The
            // three Plays on Tornado then go: an upgrade to level 1 for all 100 tokens, then
            // selection, then an upgrade refused for lack of tokens.
            SuperWeaponManager.selectedSuper = SuperWeaponID.Airstrike;
            tornado.currentLevel = 0;
            PlayerGameData.activeInstance.tokenWallet.tokens = 100;
            game.send("Tornado", "OnClick");
            game.trigger(ValvorioEvent.Play);
            Assert.Equal((1, 0), (tornado.currentLevel, PlayerGameData.activeInstance.tokenWallet.tokens));
            game.trigger(ValvorioEvent.Play);
            Assert.Equal(SuperWeaponID.Tornado, SuperWeaponManager.selectedSuper);
            game.trigger(ValvorioEvent.Play);
            Assert.Equal(1, tornado.currentLevel);
            Assert.Contains("[Dialog] 没有足够的令牌", game.output.ToString());
        }
    }

    [Fact]
    public void aPrizeRollCostsCoinsAndPlayTakesTheWonCharacterOrWeapon() {
        using(Game game = new Game(GameEntryState.DebugToPostGame)) {
            // The first WinPrize enters the prize screen, and each WinPrize after it rolls once
            // for 100 coins.
            game.trigger(ValvorioEvent.WinPrize);
            WinPrizeStateUI.Prize prize;
            // The test keeps rolling while the prize is tokens, so it ends on a character or a
            // weapon. Any prize that is not a character prize is read as a weapon prize.
            do {
                int coins = CoinWallet.coins;
                game.trigger(ValvorioEvent.WinPrize);
                Assert.Equal(coins - 100, CoinWallet.coins);
                prize = WinPrizeStateUI.lastRolledPrize;
            } while(prize is WinPrizeStateUI.TokenPrize);
            // Play takes the prize and goes to the menu with the prize selected.
            game.trigger(ValvorioEvent.Play);
            Assert.Equal(GameStateID.PreGame, game.state);
            if(prize is WinPrizeStateUI.CharacterPrize) {
                Assert.True(CharacterSelector.getCharacterData("Ninja").isUnlocked);
                Assert.Equal("Ninja", CharacterSelector.selectedCharacter);
            }
            else {
                WeaponID won = ((WinPrizeStateUI.WeaponPrize)prize).weaponID;
                Assert.True(WeaponManager.weapons[(int)won].isOwned);
                Assert.Equal(won, WeaponManager.selectedWeapon);
            }
        }
    }

    [Fact]
    public void theGiftGivesCoinsOnceAndRestartsItsTimerWithTheNextWait() {
        using(Game game = new Game(GameEntryState.DebugToPostGame)) {
            game.trigger(ValvorioEvent.FreeGift);
            // Resetting the timer makes the gift available, and the second click must give nothing
            // more.
            GameState.freeGiftState.debugResetFreeGiftTimer();
            int coins = CoinWallet.coins;
            game.send("GiftButton", "OnClick");
            game.send("GiftButton", "OnClick");
            Assert.Equal(coins + CoinWallet.FREE_GIFT_COINS, CoinWallet.coins);
            Assert.False(FreeGiftState.isFreeGiftAvailable);
            // The remaining wait, in ticks, after the first gift.
            long firstWait = PlayerGameData.activeInstance.freeGiftTimer.endTicks - DateTime.UtcNow.Ticks;
            GameState.freeGiftState.debugResetFreeGiftTimer();
            game.send("GiftButton", "OnClick");
            // After another reset and gift, the new wait must be longer than the first one.
            Assert.True(PlayerGameData.activeInstance.freeGiftTimer.endTicks - DateTime.UtcNow.Ticks > firstWait);
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.PostGame, game.state);
        }
    }

    [Fact]
    public void theInterstitialShowsAnAdEverySixthRoundOnlyToPlayersWithNoPurchase() {
        using(Game game = new Game()) {
            // The loop counts down from the current round counter and expects no Ad object until
            // the last of those rounds, which enters the interstitial. Clicking the ad then
            // returns to the menu.
            for(int round = InterstitialAdState.roundsUntilAd; round > 1; round--) {
                game.playRound();
                Assert.Null(GameObject.Find("Ad"));
            }
            game.playRound();
            Assert.Equal(GameStateID.InterstitialAdState, game.state);
            game.send("Ad", "OnClick");
            Assert.Equal(GameStateID.PreGame, game.state);
            // With no ad ready, the interstitial waits NO_AD_TIMEOUT and then goes on to the menu.
            AdProvider.isAdReady = false;
            for(int round = 0; round < InterstitialAdState.ROUNDS_UNTIL_AD_DEFAULT; round++) {
                game.playRound();
            }
            Assert.Equal(GameStateID.InterstitialAdState, game.state);
            Engine.run(ValvorioAdSystem.NO_AD_TIMEOUT);
            Assert.Equal(GameStateID.PreGame, game.state);
            // A recorded purchase must stop interstitial ads: a full cycle of rounds stays in the
            // menu and no ad is reported.
            ValvorioUnibillStore.recordPurchase(ValvorioUnibillStore.findCoinDoublerProduct());
            game.output.GetStringBuilder().Clear();
            for(int round = 0; round < InterstitialAdState.ROUNDS_UNTIL_AD_DEFAULT; round++) {
                game.playRound();
                Assert.Equal(GameStateID.PreGame, game.state);
            }
            Assert.DoesNotContain("ad shown", game.output.ToString());
        }
    }

    [Fact]
    public void earnCoinsReportsAndShowsTheAd() {
        using(Game game = new Game(GameEntryState.DebugToPostGame)) {
            // Earn Coins reports the ad to the analytics stub and shows the Ad object, and Back
            // then returns to results.
            game.trigger(ValvorioEvent.EarnCoin);
            Assert.Contains("ad shown: EarnCoins", game.output.ToString());
            Assert.NotNull(GameObject.Find("Ad"));
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.PostGame, game.state);
        }
    }

    [Fact]
    public void theRateStateOpensTheStorePageAndReturnsToResults() {
        using(Game game = new Game(GameEntryState.DebugToPostGame)) {
            // The rate state is entered directly rather than through an event. Within a second it
            // opens the store page through the stub and returns to results.
            ValvorioGame.goToState(GameState.rateGameState);
            Engine.run(1f);
            Assert.Contains("store rating page opened", game.output.ToString());
            Assert.Equal(GameStateID.PostGame, game.state);
        }
    }
}
