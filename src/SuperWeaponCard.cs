/*
 * A carousel card holding one super weapon; a tap on it centres it.
 */
using UnityEngine;

public class SuperWeaponCard : MonoBehaviour {

    public SuperWeaponData data;

    void OnClick() {
        SuperWeaponSelectUI.centre(this);
    }
}
