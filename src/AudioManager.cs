/*
 * Plays one effect at a time through a single AudioSource, created on first use and kept across
 * scene loads, loading each clip by its ID from the audio folder.
 */
using UnityEngine;

/// <summary>
/// Plays sound effects from Resources/Audio through one AudioSource.
/// </summary>
public static class AudioManager {

    private const string PATH = "Audio/";

    private static AudioSource source;

    public static void playEffect(AudioID _id) {
        if(source == null) {
            source = new GameObject("AudioManager").AddComponent<AudioSource>();
            Object.DontDestroyOnLoad(source.gameObject);
        }
        source.clip = Resources.Load<AudioClip>(PATH + _id);
        source.Play();
    }
}
