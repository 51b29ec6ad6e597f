using System;

/// <summary>
/// One rise or set: its time and azimuth, whether it happens (IsValid), or else a message.
/// </summary>
public sealed class DateBound
{
    public bool IsValid;
    public string Message = string.Empty;
    public DateTime Time;
    public Angle Azimuth;

    public DateBound()
    {
    }

    public DateBound(DateTime time, Angle azimuth, bool valid)
    {
        Time = time;
        Azimuth = azimuth;
        IsValid = valid;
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
