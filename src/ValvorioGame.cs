using UnityEngine;

public class ValvorioGame : MonoBehaviour {

    public static event System.Action loadTransitionEvent;

    public GameState nextState { get; private set; }
    public GameState currentState;
    public static ValvorioGame Instance;

    private static bool isReloadNeeded;

    [SerializeField]
    private UILabel debugLabel;

    public static void initialize() {
        if(Instance == null) {
            Instance = FindObjectOfType<ValvorioGame>();
        }
        Instance.initializeInstance();
    }

    private void initializeInstance() {
        currentState = GameEntryState.designatedEntryState.state;

        currentState.enter();
        debugUpdateLabel();
        CharacterSelector.load();
        new GameObject("Store").AddComponent<ValvorioUnibillStore>();
    }

    private void debugUpdateLabel() {
        debugLabel.text = currentState.id.ToString();
    }

    /// <summary>
    /// Sets the next state, and will call exit on current state and enter next state when there
    /// is nothing blocking the transition.
    /// </summary>
    /// <param name="_state">The new state to switch to</param>
    /// <param name="_reloadGame">Disable caching of game scene; for debug for now</param>
    /// <param name="_skipTransition">Ignore waiting for the screen to hide the current panels before changing state</param>
    public static void goToState(GameState _state, bool _reloadGame = false, bool _skipTransition = false) {
        Instance.nextState = _state;
        isReloadNeeded = _reloadGame;

        if(_skipTransition) {
            commitStateChange();
            return;
        }

        // Skip waiting for board to be taken away if game is ending. 
        if(Instance.nextState.id == GameStateID.EndGameWait) {
            // These three transitions commit at once; every other transition waits until the
            // screen is fully hidden.
            commitStateChange();
        }
            // Waiting for buy effects was killing time, so in post game, skip it.
        else if(Instance.currentState.id == GameStateID.EndGameWait && Instance.nextState.id == GameStateID.PostGame) {
            commitStateChange();
        }
            // Not waiting board start for Play Game state.
        else if(Instance.currentState.id == GameStateID.PreGame && Instance.nextState.id == GameStateID.Play) {
            commitStateChange();
        }
        else {
            waitForNextState();
            // The handler is hooked before the event is fired, so a hide that completes right away
            // is not missed.
            EventManager.TriggerEvent(ValvorioEvent.InitiateStateChange);
        }

    }

    private static void waitForNextState() {
        // Removing before adding means several requests share one pending commit, which then goes
        // to the last nextState set.
        FillUnfillSprite.fullHiddenEvent -= commitStateChange;
        FillUnfillSprite.fullHiddenEvent += commitStateChange;
    }

    private static void commitStateChange() {
        if(isReloadNeeded) {
            // This throws if nothing has subscribed to loadTransitionEvent.
            loadTransitionEvent();
        }

        // Unhooking here means an immediate commit also cancels any commit still waiting for the
        // screen to hide.
        FillUnfillSprite.fullHiddenEvent -= commitStateChange;
        // Exit runs before enter, so the two states never have their handlers hooked at the same
        // time.
        Instance.currentState.exit();
        Instance.currentState = Instance.nextState;
        Instance.nextState = null;
        Instance.currentState.enter();
        Instance.debugUpdateLabel();
        // send broadcast with EventSystem
        EventManager.TriggerEvent(ValvorioEvent.StateChange);
    }
}
