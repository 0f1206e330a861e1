/// <summary>
/// A saved true/false value that is false when nothing was saved under its key.
/// </summary>
public class BoolContainer : DataContainer {
    public bool data;
}
