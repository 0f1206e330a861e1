/// <summary>
/// Buys a product through billing and grants what it sells; a refusal shows a note.
/// </summary>
public static class UIPurchaseDispatcher {

    public static void requestPurchase(ValvorioProduct _product) {
        if(!Billing.purchase(_product.id)) {
            ValvorioDialogNote note = new ValvorioDialogNote("UI-Icon-Check");
            note.show("购买失败", "请稍后再试。");
            return;
        }
        ValvorioUnibillStore.recordPurchase(_product);

        CharacterData character = CharacterSelector.characters.Find(data => data.id == _product.id);
        if(character != null) {
            character.isUnlocked = true;
            CharacterSelector.save();
        }
        foreach(WeaponData weapon in WeaponManager.weapons) {
            if(ValvorioUnibillStore.findMatchingProduct(weapon.weaponID) == _product) {
                weapon.isOwned = true;
            }
        }
    }
}
