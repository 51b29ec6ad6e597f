/*
 * Holds one day's set of times and its zodiac sign as a plain value holder. Each field is written
 * and read only through its own setter and getter, and nothing checks that the times are set or in
 * order.
 */
using System;

#region TimeRecord class

/// <summary>
/// The sun times of a day (dawn, sunrise, noon, sunset, maghrib) and its zodiac sign
/// </summary>
public sealed class TimeRecord
{
    /// <summary>
    /// Times that are never set keep DateTime's default value, midnight on 1 January of year 1.
    /// </summary>
    private DateTime dawn;
    private DateTime sunrise;
    private DateTime noon;
    private DateTime sunset;
    private DateTime maghrib;
    /// <summary>
    /// Keeps the enum's zero value until SetZodiacSign is called.
    /// </summary>
    private ZodiacSign zodiacSign;

    /// <summary>
    /// Constructor
    /// </summary>
    public TimeRecord()
    {
    }

    public void SetDawn(DateTime paramDateTime)
    {
        dawn = paramDateTime;
    }

    public DateTime GetDawn()
    {
        return dawn;
    }

    public void SetSunrise(DateTime paramDateTime)
    {
        sunrise = paramDateTime;
    }

    public DateTime GetSunrise()
    {
        return sunrise;
    }

    public void SetNoon(DateTime paramDateTime)
    {
        noon = paramDateTime;
    }

    public DateTime GetNoon()
    {
        return noon;
    }

    public void SetSunset(DateTime paramDateTime)
    {
        sunset = paramDateTime;
    }

    public DateTime GetSunset()
    {
        return sunset;
    }

    public void SetMaghrib(DateTime paramDateTime)
    {
        maghrib = paramDateTime;
    }

    public DateTime GetMaghrib()
    {
        return maghrib;
    }

    public void SetZodiacSign(ZodiacSign sign)
    {
        zodiacSign = sign;
    }

    public ZodiacSign GetZodiacSign()
    {
        return zodiacSign;
    }
}
#endregion TimeRecord class
