/*
 * Runs a timed frenzy on one scene instance and raises FrenzyStarted and FrenzyEnded around it.
 * Its timer pauses and resumes with freeze time, and game end or exit cuts a running frenzy short.
 */
using UnityEngine;
using System;

public class Frenzy : MonoBehaviour {

    /// <summary>
    /// Each level adds one second, so level 3 gives 5 + 3 = 8 seconds.
    /// </summary>
    public static int durationLevel;
    public static event Action FrenzyStarted;
    public static event Action FrenzyEnded;

    private static Frenzy m_instance;

    private bool inFrenzy;
    private Timer frenzyTimer;

    void Awake() {
        PowerupFreeze.FreezeTimeStarted += pauseTimer;
        PowerupFreeze.FreezeTimeEnded += resumeTimer;
        GameModule.gameEnded += onGameEnd;
        GameModule.exitGame += onGameEnd;
        m_instance = this;
        frenzyTimer = gameObject.AddComponent<Timer>();
    }

    void OnDestroy() {
        m_instance = null;
        PowerupFreeze.FreezeTimeStarted -= pauseTimer;
        PowerupFreeze.FreezeTimeEnded -= resumeTimer;
        GameModule.gameEnded -= onGameEnd;
        GameModule.exitGame -= onGameEnd;
    }

    private void pauseTimer() {
        if(inFrenzy){
            frenzyTimer.pause();
        }
    }

    private void resumeTimer() {
        if(inFrenzy) {
            frenzyTimer.resume();
        }
    }

    private void onGameEnd() {
        EndFrenzy();
    }

    public static bool isInFrenzy() {
        if(m_instance == null) {
            return false;
        }
        return m_instance.inFrenzy;
    }

    /// <summary>
    /// An active frenzy is ended first, so listeners see an end before the new start and the timer
    /// restarts at full length.
    /// </summary>
    public static void ForceFrenzyEnter() {
        if(m_instance == null) {
            Debug.LogError("FRENZY COMPONENT NOT ADDED");
            return;
        }
        else if(m_instance.inFrenzy) {
            m_instance.EndFrenzy();
        }
        m_instance.StartFrenzy();
    }

    void StartFrenzy() {
        inFrenzy = true;
        FrenzyStarted();
        EffectText.slamIn("派对时间");
        // Clearing the timer first drops any callback left from an earlier run.
        frenzyTimer.resetClear();
        frenzyTimer.setTimer(5f + durationLevel*1f, EndFrenzy, false);
    }

    void EndFrenzy() {
        // The early return means game end followed by exit raises FrenzyEnded at most once.
        if(!inFrenzy) {
            return;
        }
        inFrenzy = false;
        FrenzyEnded();
        frenzyTimer.resetClear();
    }

    void Update() {
        if(Input.GetKeyUp(KeyCode.F)) {
            StartFrenzy();
        }
    }

}
