using System;

public sealed partial class LunarCalendar
{
    /// <summary>
    /// The Hijri day adjustment: the day offset of the extended (Hijri) calendar settings.
    /// </summary>
    private int GetDayAdjustment()
    {
        return DisplayManager.Settings.GetDates().GetExtended().GetOffset();
    }

    private static long DaysUpToYear(int year)
    {
        int years30 = ((year - 1) / 30) * 30;
        long days = (years30 * 10631L) / 30L + 227013L;
        for (int y = year - years30 - 1; y > 0; y--)
            days += 354 + ((y * 11 + 14) % 30 < 11 ? 1 : 0);
        return days;
    }

    /// <summary>
    /// Splits a date into its Hijri year, month and day.
    /// </summary>
    private void ToHijriDate(DateTime time, out int year, out int month, out int day)
    {
        long days = time.Ticks / TimeSpan.TicksPerDay + 1 + GetDayAdjustment();
        year = (int)(((days - 227013) * 30) / 10631) + 1;
        long daysToYear = DaysUpToYear(year);
        if (days <= daysToYear)
            daysToYear = DaysUpToYear(--year);
        else if (days > daysToYear + GetDaysInYear(year, CurrentEra))
            daysToYear = DaysUpToYear(++year);
        days -= daysToYear;
        month = 1;
        while (month < 12 && days > daysBeforeMonth[month])
            month++;
        day = (int)(days - daysBeforeMonth[month - 1]);
    }

    /// <summary>
    /// The date of a Hijri year, month and day at the given time of day.
    /// </summary>
    private DateTime FromHijriDate(int year, int month, int day, long timeOfDayTicks)
    {
        return new DateTime((DaysUpToYear(year) + daysBeforeMonth[month - 1] + day - 1 - GetDayAdjustment()) * TimeSpan.TicksPerDay + timeOfDayTicks);
    }
}
