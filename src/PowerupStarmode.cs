/// <summary>
/// A power-up that raises StarModeStarted when its mode starts and StarModeEnded when its timer
/// ends.
/// </summary>
public class PowerupStarmode : Powerup {

    public static event System.Action StarModeStarted;
    public static event System.Action StarModeEnded;

    protected override void begin() {
        if(StarModeStarted != null) {
            StarModeStarted();
        }
    }

    protected override void end() {
        if(StarModeEnded != null) {
            StarModeEnded();
        }
    }
}
