/// <summary>
/// Breakable grid items, in the order of GridItems' prefabs.
/// </summary>
public enum Item {
    Box,
    Barrel,
    Vase
}
