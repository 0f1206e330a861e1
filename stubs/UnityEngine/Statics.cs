// Stand-in for UnityEngine's static services: Debug, Random, Time, Input and KeyCode,
// QualitySettings and Application. Logs go to the console.
using System;
using System.IO;

namespace UnityEngine {

    public static class Debug {
        public static void Log(object _message) {
            Console.WriteLine(_message);
        }

        public static void LogWarning(object _message) {
            Console.WriteLine("Warning: " + _message);
        }

        public static void LogError(object _message) {
            Console.WriteLine("Error: " + _message);
        }
    }

    public static class Random {
        private static System.Random m_random = new System.Random();

        public static int Range(int _min, int _max) {
            return m_random.Next(_min, _max);
        }

        /// <summary>
        /// Never returns _max, since NextDouble is below 1; Unity's float Range can return _max.
        /// </summary>
        public static float Range(float _min, float _max) {
            return _min + (float)m_random.NextDouble() * (_max - _min);
        }
    }

    public static class Time {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode {
        F
    }

    public static class Input {
        public static bool GetKeyUp(KeyCode _key) {
            return Engine.releasedKey == _key;
        }
    }

    public static class QualitySettings {
        private static int m_level;

        public static void SetQualityLevel(int _level, bool _applyExpensiveChanges) {
            m_level = _level;
        }

        public static int GetQualityLevel() {
            return m_level;
        }
    }

    public static class Application {
        public static void Quit() {
            Engine.hasQuit = true;
        }

        // PERSISTENT_DATA_PATH moves the saved data, as a device's storage folder would.
        public static string persistentDataPath {
            get {
                return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Valvorio");
            }
        }
    }
}
