/*
 * Follows the start of the game and one round, from the menu through play and results back to the
 * menu. It checks the inner state and the outer category, whether the room exists, and the order
 * of the labels and sounds printed to the captured console. The second test starts straight in
 * play.
 */
using UnityEngine;
using Xunit;

public class StartTests {
    [Fact]
    public void aRoundGoesFromTheMenuThroughResultsBackToTheMenu() {
        using(Game game = new Game()) {
            // A paying player, so that the interstitial, whose round count other tests use, shows no ad.
            ValvorioUnibillStore.recordPurchase(ValvorioUnibillStore.findCoinDoublerProduct());
            Assert.Equal((GameStateID.PreGame, GameStateID.AnyMenuState), (game.state, game.category));
            game.trigger(ValvorioEvent.Play);
            Assert.Equal((GameStateID.Play, GameStateID.AnyGameState), (game.state, game.category));
            Assert.NotNull(GameObject.Find("Room"));
            // Only 0.1 s after the death the game is still waiting, and two more seconds reach
            // results.
            game.trigger(ValvorioEvent.PlayerDeath, 0.1f);
            Assert.Equal(GameStateID.EndGameWait, game.state);
            Engine.run(2f);
            Assert.Equal((GameStateID.PostGame, GameStateID.AnyMenuState), (game.state, game.category));
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.PreGame, game.state);
            Assert.Null(GameObject.Find("Room"));
            // Carriage returns are stripped so that the newline-joined lines match on any
            // platform. The expected lines show the sound playing between the Play and EndGameWait
            // labels, and the interstitial passing straight to the menu.
            Assert.Contains("[DebugLabel] Play\n[AudioManager] plays SlamInScreen\n[DebugLabel] EndGameWait", game.output.ToString().Replace("\r", ""));
            Assert.Contains("[DebugLabel] InterstitialAdState\n[DebugLabel] PreGame", game.output.ToString().Replace("\r", ""));
        }
    }

    [Fact]
    public void directToPlayStartsInPlayUnderAnyGameState() {
        using(Game game = new Game(GameEntryState.DirectToPlay)) {
            Assert.Equal((GameStateID.Play, GameStateID.AnyGameState), (game.state, game.category));
            Assert.NotNull(GameObject.Find("Room"));
        }
    }
}
