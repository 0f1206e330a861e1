/// <summary>
/// A duration held as separate hour and minute counts.
/// </summary>
public class TimeSpanConfiguration {

    public int hours;
    public int minutes;

    public TimeSpanConfiguration(int _hours, int _minutes) {
        hours = _hours;
        minutes = _minutes;
    }
}
