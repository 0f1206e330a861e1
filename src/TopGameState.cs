/*
 * Holds the top-level state, switching between a menu group and a game group. initialize enters
 * the designated entry state's category, and goToState exits the current state, swaps it and
 * enters the new one. Each group state hooks the other's trigger when it is entered.
 */
using UnityEngine;
using Valvorio;

public class TopGameState : MonoBehaviour {

	public static TopGameState Instance {
        get {
            if(m_Instance == null) {
                // The scene component is found once and then cached.
                m_Instance = FindObjectOfType<TopGameState>();
            }
            return m_Instance;
        }
    }
    public static TopGameState m_Instance;
    
    public GameState currentState;

    // Use this for initialization
    public static void initialize () {
        Instance.initializeInstance();
	}

    private void initializeInstance() {
        currentState = GameEntryState.designatedEntryState.stateCategory;
        currentState.enter();
    }

     public static AnyMenuState anyMenuState = new AnyMenuState(GameStateID.AnyMenuState);
    public static AnyGameState anyGameState = new AnyGameState(GameStateID.AnyGameState);

    public static void goToState(GameState _state) {
        Instance.currentState.exit();
        Instance.currentState = _state;
        Instance.currentState.enter();
    }

}
