using System;

/// <summary>
/// One row of the city data: country, province, city, two coordinates and the UTC offset.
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

    public void SetTitle(string value)
    {
        title = value;
    }

    public void SetIdentifier(string value)
    {
        identifier = value;
    }

    public void SetEndValue(double value)
    {
        endValue = value;
    }

    public void SetStartValue(double value)
    {
        startValue = value;
    }

    public void SetDuration(TimeSpan value)
    {
        duration = value;
    }
}
