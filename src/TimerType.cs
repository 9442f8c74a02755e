/// <summary>
/// Once is 0, so a default TimerType is Once, not UnKnown at -1.
/// </summary>
public enum TimerType
{
    UnKnown = -1,
    Once = 0,
    Repeat = 1
}
