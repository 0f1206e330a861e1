/*
 * Exercises the in-round systems through the Game helper: scoring, the coin reserve, frenzy
 * timing, star mode, room decoration, the enemy bag, the floating arrow and the lookup tables. The
 * tests click the Door object to move play into the next room. Game.takeAll both counts and
 * destroys objects by name, so a later count sees only what was spawned since the last call. Most
 * tests start with GameEntryState.DirectToPlay to skip the menu.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameplayTests {
    [Fact]
    public void doorsScoreARoomEachAndLeavingSavesAndSendsAHigherHighScore() {
        using(Game game = new Game()) {
            GameScores.initialize();
            game.trigger(ValvorioEvent.Play);
            // The target is one above the stored high score, whatever that is, so leaving the
            // round must raise the high score and save it.
            int score = GameScores.highscore + 1;
            for(int door = 0; door < score; door++) {
                game.send("Door", "OnClick");
            }
            Assert.Equal(score, GameScores.currentScore);
            game.trigger(ValvorioEvent.PlayerDeath, 2f);
            Assert.Equal(score, GameScores.highscore);
            Assert.Equal(score, DataContainer.create<IntContainer>("hiscore").data);
            // The score must be sent exactly once, showing up on a single output line.
            Assert.Single(game.output.ToString().Split('\n'), line => line.Contains("score sent: " + score));
            // Trial, Forward and Play lead from results through the menu into a new round, and
            // that round must start at zero.
            game.trigger(ValvorioEvent.CharacterTrial);
            game.trigger(ValvorioEvent.Forward);
            game.trigger(ValvorioEvent.Play);
            Assert.Equal(0, GameScores.currentScore);
        }
    }

    [Fact]
    public void coinsFollowTheRoomQuotaAndTheReserveDrainsPastTheFloodLimit() {
        using(Game game = new Game(GameEntryState.DirectToPlay)) {
            int quota = Room.getLatestRoom().coinSpawnMaximumBeforeReserve;
            // Each call requests far more coins than any room allows, then counts and removes
            // them, so it measures what one room gives.
            System.Func<int> spawnAll = () => {
                for(int request = 0; request < 1000; request++) {
                    CoinManager.requestCoinSpawn(Room.getLatestRoom().gameObject);
                }
                return Game.takeAll("Coin");
            };
            // Three empty rooms overflow the reserve; this room drains it to zero.
            for(int door = 0; door < 3; door++) {
                game.send("Door", "OnClick");
            }
            Assert.True(spawnAll() > 3 * quota);
            // One empty room leaves the reserve under the limit: only the quota spawns.
            game.send("Door", "OnClick");
            game.send("Door", "OnClick");
            // Worked case: the room skipped by the first of these two doors adds one quota to the
            // reserve, which stays under the limit. This room therefore gives only its own quota.
            Assert.Equal(quota, spawnAll());
            // The two rooms skipped here add two more quotas, three in all with the one held back,
            // which passes the limit. The third room then gives its own quota plus all three: 4 ×
            // quota.
            for(int door = 0; door < 3; door++) {
                game.send("Door", "OnClick");
            }
            Assert.Equal(quota + 3 * quota, spawnAll());
        }
    }

    [Fact]
    public void frenzyLastsFiveSecondsPlusItsLevelPausesInFreezeAndEndsWithDeath() {
        using(Game game = new Game(GameEntryState.DirectToPlay)) {
            // Releasing F enters a frenzy. At the starting level it must still be on at 4.8 s and
            // over by 5.1 s.
            Engine.releaseKey(KeyCode.F);
            Engine.run(4.8f);
            Assert.True(Frenzy.isInFrenzy());
            Engine.run(0.3f);
            Assert.False(Frenzy.isInFrenzy());
            // At level 2, with a freeze started by the click, the frenzy must still be on 11.8 s
            // after entering (one second for the click plus 10.8) and over by 12.1 s. The level
            // and the freeze together account for the time beyond the first window.
            Frenzy.durationLevel = 2;
            Frenzy.ForceFrenzyEnter();
            game.send("Freeze", "OnClick");
            Engine.run(10.8f);
            Assert.True(Frenzy.isInFrenzy());
            Engine.run(0.3f);
            Assert.False(Frenzy.isInFrenzy());
            Frenzy.ForceFrenzyEnter();
            // A death must end a running frenzy at once.
            game.trigger(ValvorioEvent.PlayerDeath);
            Assert.False(Frenzy.isInFrenzy());
        }
    }

    [Fact]
    public void starModeScrollsTheEnemyTextureAndRainsStars() {
        using(Game game = new Game(GameEntryState.DirectToPlay)) {
            // The texture offset is compared across a 0.1 s step. It must move while star mode
            // runs and stand still once 5 s more have passed.
            Material star = EnemyTextureAnimation.sharedMaterial;
            game.send("Starmode", "OnClick");
            // Two star rains appear, and takeAll removes them. The final count of zero therefore
            // covers only the second click, made in the next room.
            Assert.Equal(2, Game.takeAll("StarRain"));
            Vector2 offset = star.GetTextureOffset("_MainTex");
            Engine.run(0.1f);
            Assert.NotEqual(offset, star.GetTextureOffset("_MainTex"));
            Engine.run(5f);
            offset = star.GetTextureOffset("_MainTex");
            Engine.run(0.1f);
            Assert.Equal(offset, star.GetTextureOffset("_MainTex"));
            game.send("Door", "OnClick");
            game.send("Starmode", "OnClick");
            Assert.Equal(0, Game.takeAll("StarRain"));
        }
    }

    [Fact]
    public void theFloorChangesMaterialEveryTenRoomsAndFramesShowTheImagesInTurn() {
        using(Game game = new Game(GameEntryState.DirectToPlay)) {
            var frames = new HashSet<string>();
            for(int door = 0; door < 10; door++) {
                // The first renderer under the room is read as the floor. It keeps Floor0 for ten
                // rooms, and the eleventh room gets Floor1.
                Assert.Equal("Floor0", Room.getLatestRoom().gameObject.GetComponentInChildren<Renderer>().sharedMaterial.name);
                frames.Add(Room.getLatestRoom().gameObject.GetComponentInChildren<FrameDecoration>().GetComponent<Renderer>().material.mainTexture.name);
                game.send("Door", "OnClick");
            }
            Assert.Equal("Floor1", Room.getLatestRoom().gameObject.GetComponentInChildren<Renderer>().sharedMaterial.name);
            // The frame textures seen over those ten rooms must be exactly the three decoration
            // images.
            Assert.Equal(new HashSet<string> { "Deco0", "Deco1", "Deco2" }, frames);
        }
    }

    [Fact]
    public void theEnemyBagGivesTwoTwoOne() {
        using(new Game()) {
            // Five spawns after initialization must give two of each plain kind and one explosive
            // enemy. Only the counts are checked, not the order.
            EnemySpawner.oneTimeInitialization();
            for(int enemy = 0; enemy < 5; enemy++) {
                EnemySpawner.spawnEnemy(Vector3.one);
            }
            Assert.Equal((2, 2, 1), (Game.takeAll("Enemy"), Game.takeAll("Enemy2"), Game.takeAll("ExplosiveEnemy")));
        }
    }

    [Fact]
    public void theFloatingArrowStandsAboveItsTargetAndHidesInMenus() {
        using(Game game = new Game()) {
            game.trigger(ValvorioEvent.Play);
            // When the door moves, the arrow must follow it within 0.1 s, taking the same x and z
            // and standing 1.5 higher: (2, 3, 4) gives (2, 4.5, 4).
            GameObject.Find("Door").transform.position = new Vector3(2, 3, 4);
            Engine.run(0.1f);
            Vector3 arrow = GameObject.Find("FloatingArrow").transform.position;
            Assert.Equal((2f, 4.5f, 4f), (arrow.x, arrow.y, arrow.z));
            // The arrow is gone on the results screen and returns once a new round starts.
            game.trigger(ValvorioEvent.PlayerDeath, 2f);
            Assert.Null(GameObject.Find("FloatingArrow"));
            game.trigger(ValvorioEvent.CharacterTrial);
            game.trigger(ValvorioEvent.Forward);
            game.trigger(ValvorioEvent.Play);
            Assert.NotNull(GameObject.Find("FloatingArrow"));
        }
    }

    [Fact]
    public void gridItemsAndCurvesReturnTheEntryOfTheirEnumValue() {
        using(new Game()) {
            // Each grid item must map to the prefab that carries its own name.
            Assert.Equal("Vase", GridItems.getPrefab(Item.Vase).name);
            Assert.Equal("Box", GridItems.getPrefab(Item.Box).name);
            var curves = new HashSet<AnimationCurve>();
            foreach(ValvorioCurves.ValvorioCurve curve in System.Enum.GetValues(typeof(ValvorioCurves.ValvorioCurve))) {
                // Each curve lookup must return the same instance every time, and the enum's
                // values must yield six distinct curve objects.
                Assert.Same(ValvorioCurves.getCurve(curve), ValvorioCurves.getCurve(curve));
                curves.Add(ValvorioCurves.getCurve(curve));
            }
            Assert.Equal(6, curves.Count);
        }
    }
}
