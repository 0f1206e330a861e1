using UnityEngine;

public class WeaponCard : MonoBehaviour {

    public WeaponData weaponData;

    public WeaponID weaponID { get { return weaponData.weaponID; } }

    void OnClick() {
        WeaponSelectUI.centre(this);
    }
}
