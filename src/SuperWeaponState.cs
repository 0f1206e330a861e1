/*
 * Super-weapon screen where Play on the centred card either selects it or buys its next level with
 * tokens. Tab events move to the character, weapon and upgrade screens, and Back returns to the
 * pre-game menu. All handlers are added on enter and removed on exit.
 */
using UnityEngine;

public class SuperWeaponState : GameState
{
    public SuperWeaponState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Back, backToMenu);
        EventManager.StartListening(ValvorioEvent.Play, tryToUpgrade);

        EventManager.StartListening(ValvorioEvent.CharacterSelect, goToCharacters);
        EventManager.StartListening(ValvorioEvent.WeaponSelect, goToWeapons);
        EventManager.StartListening(ValvorioEvent.UpgradeShop, goToUpgrades);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Back, backToMenu);
        EventManager.StopListening(ValvorioEvent.Play, tryToUpgrade);

        EventManager.StopListening(ValvorioEvent.CharacterSelect, goToCharacters);
        EventManager.StopListening(ValvorioEvent.WeaponSelect, goToWeapons);
        EventManager.StopListening(ValvorioEvent.UpgradeShop, goToUpgrades);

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

    void goToUpgrades()
    {
        ValvorioGame.goToState(GameState.upgradeShopState, false, true);
    }

    void backToMenu()
    {
        ValvorioGame.goToState(GameState.preGameState, false, false);
    }

    void tryToUpgrade()
    {
        SuperWeaponCard card = SuperWeaponSelectUI.centeredCard;
        if (card == null)
        {
            ValvorioDialogNote note = new ValvorioDialogNote("UI-Icon-Check");
            note.show("ERROR", "ERROR WITH SUPER WEAPON CARD");
            Debug.LogWarning("NO SUPER WEAPON CARD FOUND ON GAMEOBJECT!");
        }
        else
        {
            SuperWeaponData data = card.data;
            // Upgrading applies only to the selected super weapon or to one still at level 0. Any
            // other card is just selected, so a second Play on it starts upgrading.
            if (data.weaponID == SuperWeaponManager.selectedSuper || data.currentLevel == 0)
            {
                // Example: a card at level 0 of max 3, with enough tokens, goes to level 1 and
                // pays getNextCost. At level 3 only the locked sound plays, and with too few
                // tokens a notice is shown instead.
                if (data.currentLevel < data.maxLevel)
                {
                    int cost = data.getNextCost();
                    if (PlayerGameData.activeInstance.tokenWallet.tokens >= cost)
                    {
                        data.currentLevel++; 
                        // Tokens are deducted as a negative grant and saved right away.
                        TokenWallet.giveTokens(-cost);
                        TokenWallet.save();
                    }
                    else
                    {
                        ValvorioDialogNote note = new ValvorioDialogNote("UI-Icon-Check");
                        note.show("没有足够的令牌", "从奖品机中获得更多的令牌!");
                    }
                }
                else
                {
                    AudioManager.playEffect(AudioID.ButtonLocked);
                }
            }
            else
            {
                SuperWeaponManager.selectedSuper = data.weaponID;
            }
        }
    }
}
