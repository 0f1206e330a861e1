using UnityEngine;

/// <summary>
/// A dialog's button; a tap on it calls onClick.
/// </summary>
public class DialogButton : MonoBehaviour {

    public System.Action onClick;

    void OnClick() {
        onClick();
    }
}
