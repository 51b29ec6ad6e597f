using System;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

#region "ConvertEarth"

/// <summary>
/// This class consists of methods which calculate sunrise and sunset times.
/// </summary>
public sealed class SolarCalculator
{
    private static double m_PI = 4 * Math.Atan(1.0);
    private static double m_RAD = 180 / m_PI;
    private static double m_DEG = m_PI / 180;

    /// <summary>
    /// Returns or sets your latitudinal coordinates
    /// </summary>
    public void SetLatitude(double value) { m_latitude = value; }
    public double GetLatitude() { return m_latitude; }

    /// <summary>
    /// Returns or sets your longitudinal coordinates
    /// </summary>
    public void SetLongitude(double value) { m_longitude = value; }
    public double GetLongitude() { return m_longitude; }

    /// <summary>
    /// Returns or sets your timezone
    /// </summary>
    public void SetUtcOffset(double value) { m_timezone = value; }
    public double GetUtcOffset() { return m_timezone; }

    // You need to set your longitude and latitude if you want
    // accurate sunrise and sunset times.
    // if the calculation is failing, then most likely it is because you're in the arctic circle.
    double m_latitude = 33.575096;
    double m_longitude = -117.725431;

    // Will change to reflect your timezone. +1 = GST, +10 = AEST, etc.
    double m_timezone = 3.5;

    bool m_bUseDST = false;
    public void SetDaylightSaving(bool value) { m_bUseDST = value; }
    public bool IsDaylightSaving() { return m_bUseDST; }

    short m_nRoundingMinutes = 1;
    public void SetRoundingMinutes(short value) { m_nRoundingMinutes = value; }
    public short GetRoundingMinutes() { return m_nRoundingMinutes; }

    /// <summary>
    /// Sets all possible inputs.
    /// </summary>
    /// <param name="longitude">Longitude of the observer</param>
    /// <param name="latitude">Latitude of the observer</param>
    /// <param name="timezone">Timezone of where you are located.</param>
    /// <param name="UseDST">For DST</param>
    /// <param name="nMinutesBetweenUpdate">Minutes that the resulting times are rounded to.</param>
    private void Initialize(double longitude, double latitude, double timezone, bool UseDST, short nMinutesBetweenUpdate)
    {
        m_longitude = longitude;
        m_latitude = latitude;
        m_timezone = timezone;
        m_bUseDST = UseDST;
        m_nRoundingMinutes = nMinutesBetweenUpdate;
    }

    public SolarCalculator() // default
    {
        Initialize(m_longitude, m_latitude, m_timezone, m_bUseDST, m_nRoundingMinutes);
    }

    public SolarCalculator(double longitude) // allow for longitude specific calcs
    {
        Initialize(longitude, m_latitude, m_timezone, m_bUseDST, m_nRoundingMinutes);
    }
    public SolarCalculator(double longitude, double latitude) // allow for lat,lon specific calcs
    {
        Initialize(longitude, latitude, m_timezone, m_bUseDST, m_nRoundingMinutes);
    }

    public SolarCalculator(double longitude, double latitude, double timezone)// allow lat,lon,timezone features
    {
        Initialize(longitude, latitude, timezone, m_bUseDST, m_nRoundingMinutes);
    }

    public SolarCalculator(double longitude, double latitude, double timezone, bool UseDST)// allow lat,lon,timezone features
    {
        Initialize(longitude, latitude, timezone, UseDST, m_nRoundingMinutes);
    }

    public SolarCalculator(double longitude, double latitude, double timezone, bool UseDST, short nMinutesBetweenUpdate)// allow lat,lon,timezone features
    {
        Initialize(longitude, latitude, timezone, UseDST, nMinutesBetweenUpdate);
    }

    private double CalculateSolarTime(DateTime date, double altitude, int direction) /* calculate time of sunrise/sunset */
    {
        double julianDay = ToJulianDay(date.Year, date.Month, date.Day);
        double previousTime = 180.0;
        double time = 0.0;
        double sinAltitude = Math.Sin(altitude * m_DEG);
        double sinLatitude = SinDeg(m_latitude);
        double cosLatitude = CosDeg(m_latitude);
        double sign;

        if (direction == 1) sign = 1.0;
        else sign = -1.0;

        do
        {
            previousTime = time;
            double t = (julianDay + previousTime / 360.0) / 36525.0;

            double L0 = NormalizeDegrees(280.46 + 36000.77 * t);
            double M = 357.528 + 35999.05 * t;
            double lambda = L0 + 1.915 * SinDeg(M) + 0.020 * SinDeg(2.0 * M);

            double eqTime = -1.915 * SinDeg(M) - 0.020 * SinDeg(2.0 * M) + 2.466 *
                                    SinDeg(2.0 * lambda) - 0.053 * SinDeg(4.0 * lambda);
            double epsilon = 23.4393 - 0.13 * t;
            double E = previousTime - 180.0 + eqTime;
            double declination = AsinDeg(SinDeg(epsilon) * SinDeg(lambda));

            double wDenominator = (cosLatitude * CosDeg(declination));
            double w = (sinAltitude - sinLatitude * SinDeg(declination)) / wDenominator;

            double wr = AcosDeg(w);
            // clamp when the sun stays above or below the horizon
            if (w > 1.0)
                wr = 0.0;
            if (w < -1.0)
                wr = 180.0;

            time = previousTime - (E + m_longitude + sign * wr);

        } while (Math.Abs(previousTime - time) > 0.01);

        return time;
    }

    /* convert standard calendar date to Julian date */
    private double ToJulianDay(int year, int month, int day)
    {
        return ToJulianDay(year, month, day, 0, 0, 0.0, 1);
    }
    private double ToJulianDay(int year, int month, int day, int hour, int minute, double second, short iflag)
    {
        /* iflag = 0 for Julian calendar,  =1 for Gregorian calendar */

        double date;
        int a;

        date = 10000 * year + 100 * month + day;

        if (month <= 2)
        {
            month += 12;
            year -= 1;
        }

        if (iflag == 0)
            a = -2 + ToInt((year + 4716) / 4) - 1179; /* Julian calendar */
        else
            a = ToInt(year / 400) - ToInt(year / 100) + ToInt(year / 4); /* Gregorian calendar */

        date = 365.0 * year - 730548.5;

        return (date + a + ToInt(30.6001 * (month + 1)) + day + (hour + minute / 60 + second / 3600.0) / 24.0);
    }

    private DateTime ToLocalTime(DateTime date, double time, short MinutesBetweenRound)
    {
        double fuzzy_time = (time / 360.0) * 24.0 * 60.0 + (m_timezone + Convert.ToInt16(m_bUseDST)) * 60.0;

        // fuzzy hack, to limit time conversions to just ticks every x minutes (ie 5 mins, 15 mins, etc)
        fuzzy_time /= MinutesBetweenRound;  // convert to the level of fuzzyness
        fuzzy_time = Math.Round(fuzzy_time); // just round off the entire number
        fuzzy_time *= MinutesBetweenRound;  // convert back, to clean times

        int hours = trunc(fuzzy_time / 60.0);
        fuzzy_time -= ((hours) * 60);

        if (hours >= 24)
        {
            hours -= 24;
        }

        return date.AddHours(hours).AddMinutes(fuzzy_time);
    }

    // TRIGonometric functions, on degrees rather than radians
    private double SinDeg(double d) { return Math.Sin(m_DEG * d); }
    private double CosDeg(double d) { return Math.Cos(m_DEG * d); }
    private double AsinDeg(double d) { return m_RAD * Math.Asin(d); }
    private double AcosDeg(double d) { return m_RAD * Math.Acos(d); }

    private double NormalizeDegrees(double d)
    { return d - 360 * trunc(d / 360.0); }

    private int trunc(double a)
    {
        int i;

        if (a > 0.0)
            i = (int)Math.Floor(a);
        else
            i = (int)Math.Ceiling(a);
        return i;
    }


    private int ToInt(double a)
    { return (int)a; }


    public DateTime GetSolarEventTime(DateTime a_Date, SolarEvent a_eOption)
    { return GetSolarEventTimeRounded(a_Date, a_eOption, m_nRoundingMinutes); }

    public DateTime GetSolarEventTimeRounded(DateTime a_Date, SolarEvent a_eOption, short a_MinutesBetweenRound)
    {
        double solardegrees = 0.0;
        int Direction = 0;

        switch (a_eOption)
        {
            case SolarEvent.Astronomical_Twilight:
                solardegrees = (-18.0);
                Direction = 1;
                break;
            case SolarEvent.Civil_Twilight:
                solardegrees = (-0.833);
                Direction = 1;
                break;
            case SolarEvent.Midnight:
                solardegrees = (90.0);
                Direction = 1;
                break;
            case SolarEvent.SunRise:
                solardegrees = (-0.833);
                Direction = 2; /* evening */
                break;
            case SolarEvent.NaughticalTwilight:
                solardegrees = (-4.75);
                Direction = 2;
                break; /* evening */
        }

        double solarTime = CalculateSolarTime(a_Date.Date, solardegrees, Direction);
        return ToLocalTime(a_Date.Date, solarTime, a_MinutesBetweenRound);
    }

    /// <summary>
    /// Determines the zodiac sign for a date from its month and day.
    /// </summary>
    /// <param name="a_Date"></param>
    /// <returns></returns>
    public ZodiacSign GetZodiacSign(DateTime a_Date)
    {
        ZodiacSign a_eResult = ZodiacSign.Unknown;

        // Aries: March 21 to April 20
        if (IsInDateRange(a_Date, 3, 21, 4, 20))
            a_eResult = ZodiacSign.Aries;

        // Taurus: April 21 to May 21
        else if (IsInDateRange(a_Date, 4, 21, 5, 21))
            a_eResult = ZodiacSign.Taurus;

        // Gemini: May 22 to June 21
        else if (IsInDateRange(a_Date, 5, 22, 6, 21))
            a_eResult = ZodiacSign.Gemini;

        // Cancer: June 22 to July 22
        else if (IsInDateRange(a_Date, 6, 22, 7, 22))
            a_eResult = ZodiacSign.Cancer;

        // Leo: July 23 to August 21
        else if (IsInDateRange(a_Date, 7, 23, 8, 21))
            a_eResult = ZodiacSign.Leo;

        // Virgo: August 22 to September 23
        else if (IsInDateRange(a_Date, 8, 22, 9, 23))
            a_eResult = ZodiacSign.Virgo;

        // Libra: September 24 to October 23
        else if (IsInDateRange(a_Date, 9, 24, 10, 23))
            a_eResult = ZodiacSign.Libra;

        // Scorpio: October 24 to November 22
        else if (IsInDateRange(a_Date, 10, 24, 11, 22))
            a_eResult = ZodiacSign.Scorpio;

        // Sagittarius: November 23 to December 22
        else if (IsInDateRange(a_Date, 11, 23, 12, 22))
            a_eResult = ZodiacSign.Sagittarius;

        // Capricorn: December 23 to January 20
        else if (IsInDateRange(a_Date, 12, 23, 1, 20))
            a_eResult = ZodiacSign.Capricorn;

        // Aquarius: January 21 to February 19
        else if (IsInDateRange(a_Date, 1, 21, 2, 19))
            a_eResult = ZodiacSign.Aquarius;

        // Pisces: February 20 to March 20
        else if (IsInDateRange(a_Date, 2, 20, 3, 20))
            a_eResult = ZodiacSign.Pisces;

        return a_eResult;
    }

    /// <summary>
    /// Checks whether a date falls within a month/day range, ignoring the year.
    /// </summary>
    /// <param name="a_Date"></param>
    /// <returns></returns>
    private bool IsInDateRange(DateTime a_Date, int startMonth, int startDay, int endMonth, int endDay)
    {
        bool bResult = false;
        if (startMonth < endMonth) // range within one year
        {
            bResult =
                (
                    a_Date.Month > startMonth
                    ||
                    (
                        a_Date.Month == startMonth
                        &&
                        a_Date.Day >= startDay
                    )
                )
                &&
                (
                    a_Date.Month < endMonth
                    ||
                    (
                        a_Date.Month == endMonth
                        &&
                        a_Date.Day <= endDay
                    )
                );

        }
        else
        {
            bResult =
                a_Date.Month > startMonth
                ||
                (
                    a_Date.Month == startMonth
                    &&
                    a_Date.Day >= startDay
                )
                ||
                a_Date.Month < endMonth
                ||
                (
                    a_Date.Month == endMonth
                    &&
                    a_Date.Day <= endDay
                );

        }

        return bResult;
    }

    public TimeRecord GetSolarEventTimes(DateTime date, GeoLocation location)
    {
        m_longitude = location.Longitude.DecimalDegrees;
        m_latitude = location.Latitude.DecimalDegrees;
        m_timezone = TimeZone.CurrentTimeZone.GetUtcOffset(date.Date).TotalHours;
        m_bUseDST = false;

        TimeRecord sunMoonData = new TimeRecord();
        sunMoonData.SetDawn(
            GetSolarEventTime(date, SolarEvent.Astronomical_Twilight)
        );
        sunMoonData.SetSunrise(
            GetSolarEventTime(date, SolarEvent.Civil_Twilight)
        );
        sunMoonData.SetNoon(
            GetSolarEventTime(date, SolarEvent.Midnight)
        );
        sunMoonData.SetSunset(
            GetSolarEventTime(date, SolarEvent.SunRise)
        );
        sunMoonData.SetMaghrib(
            GetSolarEventTime(date, SolarEvent.NaughticalTwilight)
        );
        sunMoonData.SetZodiacSign(
            GetZodiacSign(date)
        );

        return sunMoonData;
    }
} // sun

// Holds four integer values.
internal sealed class IntQuadruple
{
    private int m_first;
    private int m_second;
    private int m_third;
    private int m_fourth;

    public IntQuadruple()
    {
    }

    public override string ToString()
    {
        return string.Format(StringTable.Get(195998271), GetFourth(), GetFirst(), GetSecond(), GetThird());
    }

    public void SetFirst(int value)
    {
        m_first = value;
    }
    public int GetFirst()
    {
        return m_first;
    }
    public void SetSecond(int value)
    {
        m_second = value;
    }
    public int GetSecond()
    {
        return m_second;
    }
    public void SetThird(int value)
    {
        m_third = value;
    }
    public int GetThird()
    {
        return m_third;
    }
    public void SetFourth(int value)
    {
        m_fourth = value;
    }
    public int GetFourth()
    {
        return m_fourth;
    }
}

/// <summary>
/// An angle coordinate that records whether it is negative.
/// </summary>
public sealed class SignedCoordinate : Angle
{
    public bool IsNegative;

    public SignedCoordinate()
        : base()
    {
    }

    public SignedCoordinate(double degrees)
        : base(degrees)
    {
        if (Math.Sign(degrees) < 0)
            IsNegative = true;
        else
            IsNegative = false;
    }

    public override string FormatCoordinate(bool bDirection)
    {
        string sResult;
        if (bDirection)
            sResult = string.Format(StringTable.Get(196010981), Degrees, Minutes, Seconds);
        else
            sResult = string.Format(StringTable.Get(196010512), Degrees, Minutes, Seconds);

        if (IsNegative)
            return sResult + StringTable.Get(196000980);

        return sResult + StringTable.Get(196018026);
    }
}

public sealed class FadedImageEffect : ImageTransition
{
    public FadedImageEffect()
        : base()
    {
    }

    protected override void RenderCore(
        Graphics gfx,
        Bitmap a_Buffer,
        Bitmap a_ToFrame,
        Bitmap a_FromFrame,
        Point a_Origin,
        Brush a_Brush,
        float a_Percentage)
    {
        byte targetAlpha = (byte)Math.Min(Math.Max((int)(a_Percentage * 255.0f), 0), 255);

        gfx.DrawImage(a_FromFrame, 0, 0);

        GraphicsExtensions.AlphaBlendBitmap(gfx,
            a_ToFrame,
            targetAlpha,
            0,
            0);
    }
}

/*
 * Used to access the imaging factory,
 * created once on first use.
 */
public static class ImagingFactoryHolder
{
    // singleton instance of the imaging utility
    private static Microsoft.Drawing.IImagingFactory m_imagingFactory = null;

    public static Microsoft.Drawing.IImagingFactory GetImagingFactory()
    {
        if (null == m_imagingFactory)
        {
            m_imagingFactory = new Microsoft.Drawing.ImagingFactory();
        }
        return m_imagingFactory;
    }

}

public sealed class ScreenBounds
{
    private int m_width;
    private int m_y;
    private int m_x;
    private int m_height;

    public ScreenBounds()
    { }

    public ScreenBounds(int x, int y, int width, int height)
    {
        m_x = x;
        m_y = y;
        m_width = width;
        m_height = height;
    }

    public int GetWidth()
    {
        return m_width;
    }

    public void SetWidth(int value)
    {
        m_width = value;
    }

    public int GetY()
    {
        return m_y;
    }

    public void SetY(int value)
    {
        m_y = value;
    }

    public int GetX()
    {
        return m_x;
    }

    public void SetX(int value)
    {
        m_x = value;
    }

    public int GetHeight()
    {
        return m_height;
    }

    public void SetHeight(int value)
    {
        m_height = value;
    }
}

public sealed class PayloadEventArgs : EventArgs
{
    private NativeRecord m_payload;

    public PayloadEventArgs(NativeRecord value)
    { m_payload = value; }

    public NativeRecord GetPayload()
    { return m_payload; }
}

/// <summary>
/// Manages a named event which can be shared among processes.
/// </summary>
public sealed class NativeEvent : IDisposable
{
    bool m_created;

    private IntPtr m_handle = IntPtr.Zero;

    [DllImport("Coredll.dll", SetLastError = true)]
    static extern IntPtr CreateEvent(IntPtr lpEventAttributes,
            bool bManualReset,
            bool bInitialState,
            string lpName);

    [DllImport("Coredll.dll", SetLastError = true)]
    static extern int CloseHandle(IntPtr hObject);

    public NativeEvent(string eName)
    {
        m_handle = CreateEvent(IntPtr.Zero, true, false, eName + StringTable.Get(196001623));
        m_created = (System.Runtime.InteropServices.Marshal.GetLastWin32Error() == 0);
    }

    public bool IsCreated()
    {
        return m_created;
    }

    public void Dispose()
    {
        if (m_handle != IntPtr.Zero)
            CloseHandle(m_handle);
    }

}
#endregion
