using System;

/// <summary>
/// One row of the city data: country, province, city, latitude, longitude and the UTC offset.
/// </summary>
public sealed class EntryRecord
{
    private string country;
    private string province;
    private string city;
    private double latitude;
    private double longitude;
    private TimeSpan utcOffset;

    public void SetCountry(string value)
    {
        country = value;
    }

    public string GetCountry()
    {
        return country;
    }

    public void SetProvince(string value)
    {
        province = value;
    }

    public string GetProvince()
    {
        return province;
    }

    public void SetCity(string value)
    {
        city = value;
    }

    public string GetCity()
    {
        return city;
    }

    public void SetLatitude(double value)
    {
        latitude = value;
    }

    public double GetLatitude()
    {
        return latitude;
    }

    public void SetLongitude(double value)
    {
        longitude = value;
    }

    public double GetLongitude()
    {
        return longitude;
    }

    public void SetUtcOffset(TimeSpan value)
    {
        utcOffset = value;
    }

    public TimeSpan GetUtcOffset()
    {
        return utcOffset;
    }
}
