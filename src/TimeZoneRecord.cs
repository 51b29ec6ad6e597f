using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// A named time zone (amb) with a representative location per UTC offset (aly).
/// </summary>
public sealed class TimeZoneRecord
{
    public string amb;
    public Dictionary<TimeSpan, GeoLocation> aly = new Dictionary<TimeSpan, GeoLocation>();

    public TimeZoneRecord(string name, TimeSpan[] offsets)
    {
        amb = name;
        foreach (TimeSpan offset in offsets)
            aly[offset] = null;
    }

    /// <summary>
    /// Sets the location ("latitude,longitude") of every offset of the zone.
    /// </summary>
    public void amc(string rule)
    {
        foreach (TimeSpan offset in new List<TimeSpan>(aly.Keys))
            amc(offset, rule);
    }

    /// <summary>
    /// Sets the location ("latitude,longitude") of one offset.
    /// </summary>
    public void amc(TimeSpan offset, string rule)
    {
        string[] parts = rule.Split(',');
        aly[offset] = new GeoLocation(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
    }
}
