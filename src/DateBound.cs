using System;

/// <summary>
/// One rise or set: its time (aiv) and azimuth, whether it happens (ait), or else a message (aiu).
/// </summary>
public sealed class DateBound
{
    public bool ait;
    public string aiu = string.Empty;
    public DateTime aiv;
    public Angle Azimuth;

    public DateBound()
    {
    }

    public DateBound(DateTime time, Angle azimuth, bool valid)
    {
        aiv = time;
        Azimuth = azimuth;
        ait = valid;
    }
}

public enum MoonPhase
{
    NEW,
    WAXING_CRESCENT,
    FIRST_QUARTER,
    WAXING_GIBBOUS,
    FULL,
    WANING_GIBBOUS,
    LAST_QUARTER,
    WANING_CRESCENT
}
