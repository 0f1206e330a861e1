public enum WeaponID {
    Pistol,
    Shotgun,
    Laser
}
