/*
 * Upgrade shop where Play levels up the centred upgrade card for tokens, or offers the coin
 * doubler purchase when no upgrade card is centred. Tab events move to the character, weapon and
 * super-weapon screens, and Back returns to the pre-game menu. Handlers are live only while the
 * state is active.
 */
using UnityEngine;

public class UpgradeShopState : GameState
{
    public UpgradeShopState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, backToMenu);
        EventManager.StartListening(ValvorioEvent.Play, tryToUpgrade);

        EventManager.StartListening(ValvorioEvent.CharacterSelect, goToCharacters);
        EventManager.StartListening(ValvorioEvent.WeaponSelect, goToWeapons);
        EventManager.StartListening(ValvorioEvent.SuperWeaponSelect, goToSuperWeapons);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, backToMenu);
        EventManager.StopListening(ValvorioEvent.Play, tryToUpgrade);

        EventManager.StopListening(ValvorioEvent.CharacterSelect, goToCharacters);
        EventManager.StopListening(ValvorioEvent.WeaponSelect, goToWeapons);
        EventManager.StopListening(ValvorioEvent.SuperWeaponSelect, goToSuperWeapons);

        base.exit();
    }

    void goToCharacters()
    {
        ValvorioGame.goToState(GameState.characterSelectState, false, true);
    }

    void goToWeapons()
    {
        ValvorioGame.goToState(GameState.weaponSelectState, false, true);
    }

    void goToSuperWeapons()
    {
        ValvorioGame.goToState(GameState.superWeaponState, false, true);
    } 

    void backToMenu()
    {
        ValvorioGame.goToState(GameState.preGameState, false, false);
    }

    void tryToUpgrade()
    {
        UpgradeCard card = UpgradeShopUI.centeredUpgradeCard;
        // A null card leads to the coin doubler. Nothing happens when it is already enabled.
        // Otherwise its store product is requested, or a store error notice is shown and logged
        // when no product is found.
        if (card == null)
        {
            if (CoinDoubler.isEnabled)
            {
            }
            else
            {
                ValvorioProduct p = ValvorioUnibillStore.findCoinDoublerProduct();
                if (p == null)
                {
                    ValvorioDialogNote note = new ValvorioDialogNote("UI-Icon-Check");
                    note.show("存储错误", "请稍后再试。");
                    Debug.LogWarning("No matching product found for COIN DOUBLER!");
                }
                else
                {
                    UIPurchaseDispatcher.requestPurchase(p);
                }
            }
        }
        else
        {
            UpgradeClass upgradeRef = card.data;
            // Maxed upgrades only play the locked sound. Otherwise the price is read once from
            // getPrice and checked against the token balance; on success the upgrade levels up
            // before the tokens are deducted and saved.
            if (upgradeRef.isMaxedOut())
            {
                AudioManager.playEffect(AudioID.ButtonLocked);
            }
            else
            {
                int cost = upgradeRef.getPrice();
                if (PlayerGameData.activeInstance.tokenWallet.tokens >= cost)
                {
                    upgradeRef.levelUp();
                    TokenWallet.giveTokens(-cost);
                    TokenWallet.save();
                }
                else
                {
                    ValvorioDialogNote note = new ValvorioDialogNote("UI-Icon-Check");
                    note.show("没有足够的令牌", "从奖品机中获得更多的令牌!");
                }
            }
        }
    }
}
