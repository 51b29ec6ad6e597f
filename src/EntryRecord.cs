using System;

/// <summary>
/// One row of the city data: country (category), province (title), city (identifier),
/// latitude (end value), longitude (start value) and the UTC offset (duration).
/// </summary>
public sealed class EntryRecord
{
    private string category;
    private string title;
    private string identifier;
    private double endValue;
    private double startValue;
    private TimeSpan duration;

    public void SetCategory(string value)
    {
        category = value;
    }

    public string GetCategory()
    {
        return category;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetIdentifier(string value)
    {
        identifier = value;
    }

    public string GetIdentifier()
    {
        return identifier;
    }

    public void SetEndValue(double value)
    {
        endValue = value;
    }

    public double GetEndValue()
    {
        return endValue;
    }

    public void SetStartValue(double value)
    {
        startValue = value;
    }

    public double GetStartValue()
    {
        return startValue;
    }

    public void SetDuration(TimeSpan value)
    {
        duration = value;
    }

    public TimeSpan GetDuration()
    {
        return duration;
    }
}
