/// <summary>
/// What the player asks for through the screens' buttons, and the two screen-change signals.
/// </summary>
public enum ValvorioEvent {
    Back,
    Play,
    Forward,
    Options,
    CharacterSelect,
    WeaponSelect,
    UpgradeShop,
    SuperWeaponSelect,
    PlayerDeath,
    FreeGift,
    WinPrize,
    EarnCoin,
    CharacterTrial,
    InitiateStateChange,
    StateChange
}
