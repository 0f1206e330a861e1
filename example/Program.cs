// The host's part: starts the game as the engine loads the first scene, then hands it typed
// input, running about a second of frames after each line.
using System;
using UnityEngine;

public static class Program {

    public static void Main() {
        // GameStartup is added before any frame runs, so it is in place when the first frames run.
        new GameObject("GameStartup").AddComponent<GameStartup>();
        // One second of frames runs before the first line is read.
        Engine.run(1f);
        string line;
        // The loop ends when the engine reports it has quit or when input ends, because ReadLine
        // returns null at end of input.
        while(!Engine.hasQuit && (line = Console.ReadLine()) != null) {
            // Runs of spaces give no empty words, so "send  A  B" splits into three words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            ValvorioEvent typedEvent;
            if(words.Length == 0) {
                // A blank line skips the run at the end of the loop, so no frames pass for it.
                continue;
            }
            else if(words[0] == "send" && words.Length >= 3) {
                GameObject target = GameObject.Find(words[1]);
                if(target == null) {
                    Console.WriteLine("No object named " + words[1]);
                }
                else {
                    // The optional fourth word becomes the message argument; with only three
                    // words, null is passed.
                    target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
                }
            }
            else if(words[0] == "key" && words.Length == 2) {
                Engine.releaseKey(Enum.Parse<KeyCode>(words[1]));
            }
            else if(words[0] == "wait" && words.Length == 2) {
                // The invariant culture makes "0.5" parse the same on every locale; the run after
                // it adds one more second, so "wait 2" runs three seconds.
                Engine.run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
            }
            else if(Enum.TryParse(words[0], out typedEvent)) {
                EventManager.TriggerEvent(typedEvent);
            }
            else {
                Console.WriteLine("Commands: a ValvorioEvent name, send OBJECT METHOD [ARG], key F, wait SECONDS");
            }
            // Every command, including an unknown one, is followed by one second of frames.
            Engine.run(1f);
        }
    }
}
