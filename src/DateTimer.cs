using System;

/// <summary>
/// A wall-clock timer saved with the player's data; it is elapsed until first set.
/// </summary>
public class DateTimer {

    public long endTicks;

    private Action onDone;

    public bool isElapsed { get { return DateTime.UtcNow.Ticks >= endTicks; } }

    public void setTimer(TimeSpan _timeSpan, Action _onDone) {
        endTicks = DateTime.UtcNow.Add(_timeSpan).Ticks;
        onDone = _onDone;
    }

    public void finish() {
        endTicks = 0;
        if(onDone != null) {
            onDone();
        }
    }

    public void save() {
        PlayerGameData.activeInstance.save();
    }
}
