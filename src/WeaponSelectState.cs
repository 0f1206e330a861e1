/*
 * Weapon picker: Play selects the centred weapon when it is owned and otherwise tries to sell it
 * through the store. Tab events switch to the character, upgrade and super-weapon screens, and
 * Back returns to the pre-game menu. Handlers are registered in enter and removed in exit.
 */
using UnityEngine;

public class WeaponSelectState : GameState
{
    public WeaponSelectState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, exitCancel);
        EventManager.StartListening(ValvorioEvent.Play, tryToSelectWeapon);

        EventManager.StartListening(ValvorioEvent.CharacterSelect, goToCharacters);
        EventManager.StartListening(ValvorioEvent.UpgradeShop, goToUpgrades);
        EventManager.StartListening(ValvorioEvent.SuperWeaponSelect, goToSuperWeapons);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, exitCancel);
        EventManager.StopListening(ValvorioEvent.Play, tryToSelectWeapon);

        EventManager.StopListening(ValvorioEvent.CharacterSelect, goToCharacters);
        EventManager.StopListening(ValvorioEvent.UpgradeShop, goToUpgrades);
        EventManager.StopListening(ValvorioEvent.SuperWeaponSelect, goToSuperWeapons);

        base.exit();
    }

    void goToCharacters()
    {
        ValvorioGame.goToState(GameState.characterSelectState, false, true);
    }

    void goToUpgrades()
    {
        ValvorioGame.goToState(GameState.upgradeShopState, false, true);
    }

    void goToSuperWeapons()
    {
        ValvorioGame.goToState(GameState.superWeaponState, false, true);
    }

    void commitSelection()
    {
        if (WeaponSelectUI.centermostCard != null && WeaponSelectUI.centermostCard.weaponData.isOwned)
        {
            WeaponManager.selectedWeapon = WeaponSelectUI.centermostCard.weaponID;
        }
    }

    void exitCancel()
    {
        ValvorioGame.goToState(GameState.preGameState, false, false);
    }

    /// <summary>
    /// For an owned card, this sets it as the selected weapon and refreshes the centre card. For an
    /// unowned card, it looks up a store product by weapon id and requests a purchase, or shows a
    /// locked notice and logs the id when none exists. With no centred card nothing happens.
    /// </summary>
    void tryToSelectWeapon()
    {
        if (WeaponSelectUI.centermostCard != null && WeaponSelectUI.centermostCard.weaponData.isOwned)
        {
            WeaponManager.selectedWeapon = WeaponSelectUI.centermostCard.weaponID;
            
            WeaponSelectUI.forcedUpdateCenterMostCardEvent();
        }
        else if (WeaponSelectUI.centermostCard != null)
        {
            ValvorioProduct p = ValvorioUnibillStore.findMatchingProduct(WeaponSelectUI.centermostCard.weaponData.weaponID);
            if (p == null)
            {
                ValvorioDialogNote note = new ValvorioDialogNote("UI-Icon-Check");
                note.show("武器锁定", "此武器目前只能通过抽奖解锁");
                Debug.LogWarning("No matching product found for focused weapon! Looked for/was focused: "+WeaponSelectUI.centermostCard.weaponData.weaponID);
            }
            else
            {
                UIPurchaseDispatcher.requestPurchase(p);
            }
        }
    }
}
