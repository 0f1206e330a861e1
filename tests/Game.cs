using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game as the engine would, on a save folder of its own, with the console captured;
/// Dispose leaves the states, unloads the scene and leaves no handler behind.
/// </summary>
public sealed class Game : IDisposable {
    public readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    public Game(GameEntryState _entry = null, bool _keepSaves = false) {
        if(!_keepSaves) {
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "valvorio-tests", Guid.NewGuid().ToString()));
        }
        GameEntryState.designatedEntryState = _entry;
        Console.SetOut(output);
        new GameObject("GameStartup").AddComponent<GameStartup>();
        Engine.run(1f);
    }

    public GameStateID state { get { return ValvorioGame.Instance.currentState.id; } }
    public GameStateID category { get { return TopGameState.Instance.currentState.id; } }

    public void trigger(ValvorioEvent _event, float _seconds = 1f) {
        EventManager.TriggerEvent(_event);
        Engine.run(_seconds);
    }

    public void send(string _object, string _method, object _value = null) {
        GameObject.Find(_object).SendMessage(_method, _value);
        Engine.run(1f);
    }

    public void playRound() {
        trigger(ValvorioEvent.Play);
        trigger(ValvorioEvent.PlayerDeath, 2f);
        trigger(ValvorioEvent.Back);
    }

    /// <summary>
    /// Counts the live objects with the name, destroying them.
    /// </summary>
    public static int takeAll(string _name) {
        int count = 0;
        for(GameObject found = GameObject.Find(_name); found != null; found = GameObject.Find(_name)) {
            UnityEngine.Object.Destroy(found);
            count++;
        }
        return count;
    }

    public void Dispose() {
        ValvorioGame.Instance.currentState.exit();
        TopGameState.Instance.currentState.exit();
        Engine.reset();
        GameEntryState.designatedEntryState = null;
        Billing.paid = false;
        AdProvider.isAdReady = true;
        Console.SetOut(console);
    }
}
