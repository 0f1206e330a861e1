/// <summary>
/// A power-up that raises FreezeTimeStarted when its mode starts and FreezeTimeEnded when its timer
/// ends.
/// </summary>
public class PowerupFreeze : Powerup {

    public static event System.Action FreezeTimeStarted;
    public static event System.Action FreezeTimeEnded;

    protected override void begin() {
        if(FreezeTimeStarted != null) {
            FreezeTimeStarted();
        }
    }

    protected override void end() {
        if(FreezeTimeEnded != null) {
            FreezeTimeEnded();
        }
    }
}
