/*
 * Checks the game's state transitions through the Game helper, each test on a new save folder
 * unless told to keep it. Every trigger or send also runs the engine for one second by default, so
 * most assertions see the state after a change has settled. The timing tests pass shorter run
 * times to catch a state partway through a change. The tests cover pause and resume, the wait
 * after death, the quit dialog, the developer-options tap pattern, the trial screen's exits, saved
 * data across a restart and the quality toggle.
 */
using UnityEngine;
using Xunit;

public class CoreTests {
    [Fact]
    public void backPausesAndBackResumes() {
        using(Game game = new Game(GameEntryState.DirectToPlay)) {
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.Pause, game.state);
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.Play, game.state);
        }
    }

    [Fact]
    public void deathWaitsBeforeResults() {
        using(Game game = new Game(GameEntryState.DirectToPlay)) {
            // The test runs 1.6 s after the death and then 0.15 s more. The game must still be
            // waiting at 1.6 s and must reach results by 1.75 s, which brackets the length of the
            // wait.
            game.trigger(ValvorioEvent.PlayerDeath, 1.6f);
            Assert.Equal(GameStateID.EndGameWait, game.state);
            Engine.run(0.15f);
            Assert.Equal(GameStateID.PostGame, game.state);
        }
    }

    [Fact]
    public void onlyTheQuitDialogsPositiveButtonQuits() {
        using(Game game = new Game()) {
            // Back in the menu opens the quit dialog. Cancelling closes it without quitting, so
            // Engine.hasQuit stays false until the positive button is pressed.
            game.trigger(ValvorioEvent.Back);
            game.send("DialogCancel", "OnClick");
            Assert.Null(GameObject.Find("Dialog"));
            Assert.False(Engine.hasQuit);
            game.trigger(ValvorioEvent.Back);
            game.send("DialogPositive", "OnClick");
            Assert.Null(GameObject.Find("Dialog"));
            Assert.True(Engine.hasQuit);
        }
    }

    [Fact]
    public void theTapPatternOpensDeveloperOptionsAndTheirBackReturns() {
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.Options);
            // A wrong order of corners, ending on corner 0, must leave Options as it is. The right
            // order follows straight after it, so the tracker must still accept the pattern after
            // a failed try.
            foreach(int corner in new[] { 0, 1, 3, 2, 3, 0 }) {
                game.send("TapPatternTracker", "tapCorner", corner);
            }
            Assert.Equal(GameStateID.Options, game.state);
            foreach(int corner in new[] { 0, 1, 2, 3, 0 }) {
                game.send("TapPatternTracker", "tapCorner", corner);
            }
            Assert.Equal(GameStateID.DevOptions, game.state);
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.Options, game.state);
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.PreGame, game.state);
        }
    }

    [Fact]
    public void theTrialsForwardGoesToTheMenuAndItsBackToResults() {
        using(Game game = new Game(GameEntryState.DebugToPostGame)) {
            // Back from the trial returns to results, while Forward from it goes on to the menu.
            game.trigger(ValvorioEvent.CharacterTrial);
            game.trigger(ValvorioEvent.Back);
            Assert.Equal(GameStateID.PostGame, game.state);
            game.trigger(ValvorioEvent.CharacterTrial);
            Assert.Equal(GameStateID.CharacterTrial, game.state);
            game.trigger(ValvorioEvent.Forward);
            Assert.Equal(GameStateID.PreGame, game.state);
        }
    }

    [Fact]
    public void aWaitingChangeCommitsOnceTheScreenIsHidden() {
        using(Game game = new Game()) {
            // After one frame short of the fill time the state is still PreGame. Two frames later,
            // one frame past the fill time, the change to Options has been committed.
            game.trigger(ValvorioEvent.Options, FillUnfillSprite.FILL_TIME - Engine.FRAME_TIME);
            Assert.Equal(GameStateID.PreGame, game.state);
            Engine.run(2 * Engine.FRAME_TIME);
            Assert.Equal(GameStateID.Options, game.state);
        }
    }

    [Fact]
    public void savedDataSurvivesARestart() {
        using(new Game()) {
            CharacterSelector.select("Ninja");
        }
        // Passing true keeps PERSISTENT_DATA_PATH as the first game set it, so the second game
        // loads the first game's saves.
        using(new Game(null, true)) {
            Assert.Equal("Ninja", CharacterSelector.selectedCharacter);
        }
    }

    [Fact]
    public void setNextQualityTogglesSavesAndAppliesTheLevel() {
        using(new Game()) {
            bool wasLow = GameQuality.isUsingLowQuality;
            GameQuality.setNextQuality();
            // Each toggle flips the saved "quality" flag. Leaving low quality sets level 2 and
            // entering it sets level 1, and the second toggle swaps the level back.
            Assert.Equal(!wasLow, DataContainer.create<BoolContainer>("quality").data);
            Assert.Equal(wasLow ? 2 : 1, QualitySettings.GetQualityLevel());
            GameQuality.setNextQuality();
            Assert.Equal(wasLow ? 1 : 2, QualitySettings.GetQualityLevel());
        }
    }
}
