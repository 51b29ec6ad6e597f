using System;

/// <summary>
/// An observer's position: latitude and longitude (east positive).
/// </summary>
public sealed class GeoLocation
{
    public Declination Latitude;
    public SignedCoordinate Longitude;

    public GeoLocation(double latitude, double longitude)
    {
        Latitude = new Declination(latitude);
        Longitude = new SignedCoordinate(longitude);
    }
}

/// <summary>
/// An angle in decimal degrees and as unsigned degrees, minutes and seconds.
/// </summary>
public class Angle
{
    public double DecimalDegrees;
    public int Degrees;
    public int Minutes;
    public int Seconds;

    public Angle()
    {
    }

    public Angle(double degrees)
    {
        DecimalDegrees = degrees;
        int seconds = (int)Math.Round(Math.Abs(degrees) * 3600);
        Degrees = seconds / 3600;
        Minutes = seconds / 60 % 60;
        Seconds = seconds % 60;
    }

    public virtual string FormatCoordinate(bool bDirection)
    {
        return string.Format(StringTable.Get(bDirection ? 196010981 : 196010512), Degrees, Minutes, Seconds);
    }
}

/// <summary>
/// A latitude-like angle; IsNegative is set when it is south.
/// </summary>
public sealed class Declination : Angle
{
    public bool IsNegative;

    public Declination(double degrees)
        : base(degrees)
    {
        IsNegative = degrees < 0;
    }
}
