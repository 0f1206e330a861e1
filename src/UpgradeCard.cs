using UnityEngine;

/// <summary>
/// An upgrade shop card; the coin doubler's card has no data.
/// </summary>
public class UpgradeCard : MonoBehaviour {

    public UpgradeClass data;

    void OnClick() {
        UpgradeShopUI.centre(this);
    }
}
