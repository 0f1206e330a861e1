/// <summary>
/// A dialog with one button, which closes it.
/// </summary>
public class ValvorioDialogNote : ValvorioDialog {

    public ValvorioDialogNote(string _icon) : base(_icon, null) {
    }
}
