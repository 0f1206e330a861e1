using UnityEngine;

/// <summary>
/// The free gift screen's button. A tap while a gift is available gives it; Back is hidden while
/// it is given.
/// </summary>
public class GiftButton : MonoBehaviour {

    public static event System.Action<bool> backButtonVisibilityChanged;

    private UILabel label;

    void Awake() {
        label = gameObject.AddComponent<UILabel>();
    }

    void OnClick() {
        if(ValvorioGame.Instance.currentState != GameState.freeGiftState || !FreeGiftState.isFreeGiftAvailable) {
            return;
        }
        setBackButtonVisible(false);
        label.text = "+" + GameState.freeGiftState.giveGift();
        setBackButtonVisible(true);
    }

    private static void setBackButtonVisible(bool _isVisible) {
        if(backButtonVisibilityChanged != null) {
            backButtonVisibilityChanged(_isVisible);
        }
    }
}
