/// <summary>
/// A saved integer value that is 0 when nothing was saved under its key.
/// </summary>
public class IntContainer : DataContainer {
    public int data;
}
