using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The prize machine: each roll draws a prize among tokens, the locked characters that can be
/// won for free and the weapons not owned, grants and saves it, and shows it.
/// </summary>
public class WinPrizeStateUI : MonoBehaviour {

    public const int TOKEN_PRIZE = 100;

    public static Prize lastRolledPrize;

    public abstract class Prize {
        public abstract void grant();
    }

    public class CharacterPrize : Prize {
        public CharacterData character;

        public override void grant() {
            character.isUnlocked = true;
            CharacterSelector.save();
        }

        public override string ToString() {
            return character.name;
        }
    }

    public class WeaponPrize : Prize {
        public WeaponID weaponID;

        public override void grant() {
            System.Array.Find(WeaponManager.weapons, weapon => weapon.weaponID == weaponID).isOwned = true;
        }

        public override string ToString() {
            return weaponID.ToString();
        }
    }

    public class TokenPrize : Prize {
        public override void grant() {
            TokenWallet.giveTokens(TOKEN_PRIZE);
            TokenWallet.save();
        }

        public override string ToString() {
            return TOKEN_PRIZE + " tokens";
        }
    }

    private UILabel label;

    void Awake() {
        label = gameObject.AddComponent<UILabel>();
        WinPrizeState.startRollingEvent += roll;
    }

    void OnDestroy() {
        WinPrizeState.startRollingEvent -= roll;
    }

    private void roll() {
        List<Prize> prizes = new List<Prize> { new TokenPrize() };
        foreach(CharacterData character in CharacterSelector.freeUnlockableCharacters) {
            if(!character.isUnlocked) {
                prizes.Add(new CharacterPrize { character = character });
            }
        }
        foreach(WeaponData weapon in WeaponManager.weapons) {
            if(!weapon.isOwned) {
                prizes.Add(new WeaponPrize { weaponID = weapon.weaponID });
            }
        }
        lastRolledPrize = ArrayTools.getRandomFromArray(prizes.ToArray());
        lastRolledPrize.grant();
        label.text = "You won " + lastRolledPrize;
    }
}
