/*
 * Boots the first scene in a fixed order: it settles the entry state, runs the one-time static
 * initializers, loads the game prefab, and adds one new object per listed component type. Only
 * after all of that do the two state machines initialize, so every listed object already exists
 * when they start.
 */
using UnityEngine;

/// <summary>
/// The first scene's starting object: runs the one-time initializers, creates the scene's
/// objects and enters the entry state (the menu unless one was set before the start).
/// </summary>
public class GameStartup : MonoBehaviour {

    private const string GAME_PREFAB = "ValvorioGame";

    private static readonly System.Type[] sceneObjects = {
        typeof(TopGameState), typeof(CoinManager), typeof(Frenzy), typeof(StarRain), typeof(GameModule),
        typeof(FillUnfillSprite), typeof(GameQuality), typeof(TapPatternTracker), typeof(GiftButton),
        typeof(WinPrizeStateUI), typeof(FocusedCharacter), typeof(WeaponSelectUI),
        typeof(SuperWeaponSelectUI), typeof(UpgradeShopUI)
    };

    void Awake() {
        // A state set before this runs is kept; only a null one falls back to the menu.
        if(GameEntryState.designatedEntryState == null) {
            GameEntryState.designatedEntryState = GameEntryState.DefaultToMenu;
        }
        GameState.initializeOutsideFieldInitializers();
        GameScores.initialize();
        CoinManager.init();
        GameQuality.initLevel();
        FrameDecoration.loadDecorations();
        FloorMaterialReplace.fetchMaterials();
        EnemySpawner.oneTimeInitialization();
        EnemyTextureAnimation.Initialize();
        GridItems.Initialize();

        ResourcesHelper.LoadAndInstantiate(GAME_PREFAB);
        // Each object takes its component type's name, such as "FillUnfillSprite", so it can be
        // found by that name later.
        foreach(System.Type type in sceneObjects) {
            new GameObject(type.Name).AddComponent(type);
        }
        TopGameState.initialize();
        ValvorioGame.initialize();
    }

    void OnDestroy() {
        GameScores.clearListeners();
        GameQuality.clearListener();
    }
}
