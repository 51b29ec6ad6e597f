using System;

/// <summary>
/// An observer's position: latitude (bce) and longitude (bcf, east positive).
/// </summary>
public sealed class GeoLocation
{
    public Declination bce;
    public SignedCoordinate bcf;

    public GeoLocation(double latitude, double longitude)
    {
        bce = new Declination(latitude);
        bcf = new SignedCoordinate(longitude);
    }
}

/// <summary>
/// An angle in decimal degrees (bba) and as unsigned degrees, minutes and seconds (baz, bbb, bbc).
/// </summary>
public class Angle
{
    public double bba;
    public int baz;
    public int bbb;
    public int bbc;

    public Angle()
    {
    }

    public Angle(double degrees)
    {
        bba = degrees;
        int seconds = (int)Math.Round(Math.Abs(degrees) * 3600);
        baz = seconds / 3600;
        bbb = seconds / 60 % 60;
        bbc = seconds % 60;
    }

    public virtual string FormatCoordinate(bool bDirection)
    {
        return string.Format(StringTable.Get(bDirection ? 196010981 : 196010512), baz, bbb, bbc);
    }
}

/// <summary>
/// A latitude-like angle; bbe is set when it is south (negative).
/// </summary>
public sealed class Declination : Angle
{
    public bool bbe;

    public Declination(double degrees)
        : base(degrees)
    {
        bbe = degrees < 0;
    }
}
