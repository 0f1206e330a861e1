/// <summary>
/// Audio identifiers; its two values are SlamInScreen and ButtonLocked.
/// </summary>
public enum AudioID {
    SlamInScreen,
    ButtonLocked
}
