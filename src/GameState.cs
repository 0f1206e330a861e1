/*
 * Base for the game's menu and play states: each instance registers itself by id in a shared
 * dictionary, and enter and exit raise per-instance events that other states subscribe to. Most
 * states are built by static field initializers, and three more are made by
 * initializeOutsideFieldInitializers, which runs once. Subclasses override enter and exit and call
 * the base versions to raise the events.
 */
using UnityEngine;
using System.Collections.Generic;
using Valvorio;

public class GameState {

    public static PreGameState preGameState = new PreGameState(GameStateID.PreGame);
    public static OptionsState optionsState = new OptionsState(GameStateID.Options);
    public static CharacterSelectState characterSelectState = new CharacterSelectState(GameStateID.CharacterSelect);
    public static WeaponSelectState weaponSelectState = new WeaponSelectState(GameStateID.WeaponSelect);
    public static SuperWeaponState superWeaponState = new SuperWeaponState(GameStateID.SuperWeaponSelect);
    public static UpgradeShopState upgradeShopState = new UpgradeShopState(GameStateID.UpgradeShop);
    public static PlayGameState playGameState = new PlayGameState(GameStateID.Play);
    public static PauseGameState pauseGameState = new PauseGameState(GameStateID.Pause);
    public static PostGameState postGameState = new PostGameState(GameStateID.PostGame);
    public static WinPrizeState winPrizeState = new WinPrizeState(GameStateID.WinPrize);
    public static FreeGiftState freeGiftState;
    public static EarnCoinState earnCoinState = new EarnCoinState(GameStateID.EarnCoins);
    public static CharacterTrialState characterTrialState = new CharacterTrialState(GameStateID.CharacterTrial);
    public static EndGameWaitState endGameWaitState;
    public static InterstitialAdState interstitialAdState;
    public static RateGameState rateGameState = new RateGameState(GameStateID.RateGameState);
    public static DevOptionsState devOptionsState = new DevOptionsState(GameStateID.DevOptions);

    public GameStateID id { get; private set; }
    public event System.Action enterStateEvent;
    public event System.Action exitStateEvent;

    public GameState(GameStateID _id) {
        // The dictionary is created on demand because the state fields above call this constructor
        // during static initialization.
        if(states == null) {
            states = new Dictionary<GameStateID, GameState>();
        }
        id = _id;
        // Dictionary.Add throws on a repeated key, so each GameStateID can be constructed only
        // once.
        states.Add(id, this);  
    }

    public static Dictionary<GameStateID, GameState> states;

    private static bool isInitialized;
    public static void initializeOutsideFieldInitializers() {
        // The guard keeps a second call from constructing the three states again, which would
        // repeat their ids.
        if(isInitialized) {
            return;
        }
        freeGiftState = new FreeGiftState(GameStateID.FreeGift);
        endGameWaitState = new EndGameWaitState(GameStateID.EndGameWait); 
        interstitialAdState = new InterstitialAdState(GameStateID.InterstitialAdState);
        isInitialized = true;

    }

    public virtual void enter() {
        if(enterStateEvent != null) {
            enterStateEvent();
        }
    }

    public virtual void exit() {
        if(exitStateEvent != null) {
            exitStateEvent();
        }
    }
}
