using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The store: its catalog of products and the saved purchases.
/// </summary>
public class ValvorioUnibillStore : MonoBehaviour {

    private const string COIN_DOUBLER_ID = "coindoubler";
    private const string WEAPON_PREFIX = "weapon.";
    private const string PURCHASE_PREFIX = "purchase.";

    private static readonly List<ValvorioProduct> catalog = new List<ValvorioProduct> {
        new ValvorioProduct(COIN_DOUBLER_ID),
        new ValvorioProduct("character.Astronaut"),
        new ValvorioProduct(WEAPON_PREFIX + WeaponID.Laser)
    };

    /// <summary>
    /// The product with the id, or null when the catalog has none.
    /// </summary>
    public static ValvorioProduct findMatchingProduct(string _id) {
        return catalog.Find(product => product.id == _id);
    }

    public static ValvorioProduct findMatchingProduct(WeaponID _weaponID) {
        return findMatchingProduct(WEAPON_PREFIX + _weaponID);
    }

    public static ValvorioProduct findCoinDoublerProduct() {
        return findMatchingProduct(COIN_DOUBLER_ID);
    }

    public static bool hasPlayerMadeAnyPurchasesEver() {
        return catalog.Exists(isPurchased);
    }

    public static bool isPurchased(ValvorioProduct _product) {
        return DataContainer.create<BoolContainer>(PURCHASE_PREFIX + _product.id).data;
    }

    public static void recordPurchase(ValvorioProduct _product) {
        BoolContainer purchase = DataContainer.create<BoolContainer>(PURCHASE_PREFIX + _product.id);
        purchase.data = true;
        purchase.save();
    }
}
