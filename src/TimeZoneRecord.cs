using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// A named time zone with a representative location per UTC offset.
/// </summary>
public sealed class TimeZoneRecord
{
    public string Name;
    public Dictionary<TimeSpan, GeoLocation> Locations = new Dictionary<TimeSpan, GeoLocation>();

    public TimeZoneRecord(string name, TimeSpan[] offsets)
    {
        Name = name;
        foreach (TimeSpan offset in offsets)
            Locations[offset] = null;
    }

    /// <summary>
    /// Sets the location ("latitude,longitude") of every offset of the zone.
    /// </summary>
    public void SetLocation(string rule)
    {
        foreach (TimeSpan offset in new List<TimeSpan>(Locations.Keys))
            SetLocation(offset, rule);
    }

    /// <summary>
    /// Sets the location ("latitude,longitude") of one offset.
    /// </summary>
    public void SetLocation(TimeSpan offset, string rule)
    {
        string[] parts = rule.Split(',');
        Locations[offset] = new GeoLocation(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
    }
}
