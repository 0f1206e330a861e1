/*
 * Character picker screen. While the state is active, it turns the shared Back, Play and tab
 * events into actions. It registers the handlers in enter and removes the same set in exit, so
 * none of them fire after the screen closes. Play selects the centred character when it is
 * unlocked and otherwise tries to sell it through the store. The tab handlers move sideways to the
 * weapon, upgrade and super-weapon screens with true as the third goToState argument, while Back
 * returns to the pre-game menu with false.
 */
using UnityEngine;

public class CharacterSelectState : GameState
{
    public CharacterSelectState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, exitCancel);
        EventManager.StartListening(ValvorioEvent.Play, tryToSelectCharacter);

        EventManager.StartListening(ValvorioEvent.WeaponSelect, goToWeapons);
        EventManager.StartListening(ValvorioEvent.UpgradeShop, goToUpgrades);
        EventManager.StartListening(ValvorioEvent.SuperWeaponSelect, goToSuperWeapons);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, exitCancel);
        EventManager.StopListening(ValvorioEvent.Play, tryToSelectCharacter);

        EventManager.StopListening(ValvorioEvent.WeaponSelect, goToWeapons);
        EventManager.StopListening(ValvorioEvent.UpgradeShop, goToUpgrades);
        EventManager.StopListening(ValvorioEvent.SuperWeaponSelect, goToSuperWeapons);

        base.exit();
    }

    void goToWeapons()
    {
        ValvorioGame.goToState(GameState.weaponSelectState, false, true);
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
        if (FocusedCharacter.centermostCard != null && 
            FocusedCharacter.centermostCard.characterData.isUnlocked)
        {
            CharacterSelectorCard.selectFocusedCharacter();
        }
    }

    void exitCancel()
    {
        ValvorioGame.goToState(GameState.preGameState, false, false);
    }

    /// <summary>
    /// There are three outcomes. No centred card, or an unlocked one, selects the character and
    /// refreshes the centre card. A locked card with a store product opens a purchase. A locked
    /// card without a product shows a locked notice and logs the character id.
    /// </summary>
    void tryToSelectCharacter()
    {
        if (FocusedCharacter.centermostCard == null || 
            FocusedCharacter.centermostCard.characterData.isUnlocked)
        {
            CharacterSelectorCard.selectFocusedCharacter();
            FocusedCharacter.forcedUpdateCenterMostCardEvent();
        }
        else
        {
            ValvorioProduct p = ValvorioUnibillStore.findMatchingProduct(FocusedCharacter.centermostCard.characterData.id);
            if (p == null)
            {
                ValvorioDialogNote note = new ValvorioDialogNote("UI-Icon-Check");
                note.show("人物锁定", "这个人物目前只能通过抽奖解锁。");
                Debug.LogWarning("No matching product found for focused character! Looked for/was focused: "+FocusedCharacter.centermostCard.characterData.id);
            }
            else
            {
                UIPurchaseDispatcher.requestPurchase(p);
            }
        }
    }
}
