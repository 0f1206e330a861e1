using UnityEngine;

/// <summary>
/// A dialog with a positive button (showing the icon) and, when cancelText is given, a cancel
/// button. Either button closes it; the positive one then raises positiveEvent.
/// </summary>
public class ValvorioDialog {

    public event System.Action positiveEvent;

    private string icon;
    private string cancelText;
    private GameObject dialogObject;

    public ValvorioDialog(string _icon, string _cancelText) {
        icon = _icon;
        cancelText = _cancelText;
    }

    public void show(string _title, string _message) {
        dialogObject = new GameObject("Dialog");
        dialogObject.AddComponent<UILabel>().text = _title + ": " + _message;
        addButton("DialogPositive", icon, onPositive);
        if(cancelText != null) {
            addButton("DialogCancel", cancelText, close);
        }
    }

    private void addButton(string _name, string _text, System.Action _onClick) {
        GameObject button = new GameObject(_name);
        button.transform.parent = dialogObject.transform;
        button.AddComponent<DialogButton>().onClick = _onClick;
        button.AddComponent<UILabel>().text = _text;
    }

    private void onPositive() {
        close();
        if(positiveEvent != null) {
            positiveEvent();
        }
    }

    private void close() {
        Object.Destroy(dialogObject);
    }
}
