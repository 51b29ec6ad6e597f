/*
 * Implements a twelve-month lunar calendar as a System.Globalization.Calendar. Conversions go
 * through ToHijriDate and FromHijriDate. The date getters and AddMonths split a DateTime with the
 * first, and AddMonths and ToDateTime rebuild one with the second. Month lengths come from fixed
 * tables plus a leap rule on month 12. Most members reject years outside 1 to 9666 and eras other
 * than 0 or 1.
 */
using System;
using System.Globalization;

public sealed partial class LunarCalendar : Calendar
{
    public static readonly int CurrentEra = 1;
    private int calendarFlags;
    /// <summary>
    /// Months alternate 30 and 29 days; month 12's entry is never read, because GetDaysInMonth
    /// applies the leap rule to it.
    /// </summary>
    private static readonly int[] monthDays = new int[] { 30, 29, 30, 29, 30, 29, 30, 29, 30, 29, 30, 29 };
    /// <summary>
    /// Running totals of monthDays: month 3 starts after 30 + 29 = 59 days, and GetDayOfYear adds
    /// the day to this.
    /// </summary>
    private static readonly int[] daysBeforeMonth = new int[] { 0, 30, 59, 89, 118, 148, 177, 207, 236, 266, 295, 325 };

    public LunarCalendar()
    {
        calendarFlags = 256;
    }

    public override int[] Eras
    {
        get
        {
            return new int[] { CurrentEra };
        }
    }

    public override int TwoDigitYearMax
    {
        get
        {
            // The getter treats -1 as unset, so it stores and returns 1451 on the first read.
            int i = base.TwoDigitYearMax;

            if (i == -1)
            {
                base.TwoDigitYearMax = 1451;
                return 1451;
            }

            return i;
        }

        set
        {
            if (value < 100 || value > 9666)
            {
                throw new Exception("Invalid calendar year");
            }

            base.TwoDigitYearMax = value;
        }
    }

    /// <summary>
    /// Shifts whole years by months / 12 and the rest by months % 12, carrying into the year when
    /// the month leaves 1 to 12. Month 11 plus 3 gives 14, so the year rises and the month becomes
    /// 2. Month 2 minus 5 gives -3, so the year falls and the month becomes 9.
    /// </summary>
    public override DateTime AddMonths(DateTime date, int months)
    {
        int year, month, day;
        ToHijriDate(date, out year, out month, out day);

        if (months > 0)
        {
            year += months / 12;
            month += months % 12;
            if (month > 12)
            {
                year++;
                month -= 12;
            }
        }
        else if (months < 0)
        {
            months = -months;
            year -= months / 12;
            month -= months % 12;
            if (month < 1)
            {
                year--;
                month += 12;
            }
        }

        int daysmonth = GetDaysInMonth(year, month, CurrentEra);

        // A day past the target month's end is clamped: day 30 moved into a 29-day month becomes
        // 29. The tick remainder below keeps the original time of day.
        if (day > daysmonth)
            day = daysmonth;

        return FromHijriDate(year, month, day, date.Ticks % TimeSpan.TicksPerDay);
    }

    public override DateTime AddYears(DateTime date, int years)
    {
        return AddMonths(date, years * 12);
    }

    public override int GetDayOfMonth(DateTime date)
    {
        int year;
        int month;
        int day;
        ToHijriDate(date, out year, out month, out day);
        return day;
    }

    public override DayOfWeek GetDayOfWeek(DateTime date)
    {
        return date.DayOfWeek;
    }

    public override int GetDayOfYear(DateTime date)
    {
        int year;
        int month;
        int day;
        ToHijriDate(date, out year, out month, out day);
        return daysBeforeMonth[month - 1] + day;
    }

    public override int GetMonth(DateTime date)
    {
        int year;
        int month;
        int day;
        ToHijriDate(date, out year, out month, out day);
        return month;
    }

    public override int GetYear(DateTime date)
    {
        int year;
        int month;
        int day;
        ToHijriDate(date, out year, out month, out day);
        return year;
    }

    /// <summary>
    /// Era 0 counts as the current era; month 12 has 30 days in a leap year and 29 otherwise.
    /// </summary>
    public override int GetDaysInMonth(int year, int month, int era)
    {
        if (era != 0 && era != CurrentEra)
            throw new Exception("Invalid calendar era (only 0 and 1 allowed)");

        if (year < 1 || year > 9666)
            throw new Exception("Invalid calendar year");

        if (month < 1 || month > 12)
            throw new Exception("Invalid calendar month");

        if (month < 12)
            return monthDays[month - 1];

        if (IsLeapYear(year, era))
            return 30;

        return 29;
    }

    /// <summary>
    /// Six 30-day and six 29-day months make 354 days, and the leap day makes 355; validation
    /// happens inside IsLeapYear.
    /// </summary>
    public override int GetDaysInYear(int year, int era)
    {
        if (IsLeapYear(year, era))
            return 355;

        return 354;
    }

    public override int GetEra(DateTime time)
    {
        return CurrentEra;
    }

    public override int GetMonthsInYear(int year, int era)
    {
        if (year < 1 || year > 9666)
            throw new Exception("Invalid calendar year");

        if (era != 0 && era != CurrentEra)
            throw new Exception("Invalid calendar era (only 0 and 1 allowed)");

        return 12;
    }

    public override bool IsLeapDay(int year, int month, int day, int era)
    {
        if (day < 1 || day > GetDaysInMonth(year, month, era))
            throw new Exception("Invalid day value");

        return IsLeapYear(year, era) && month == 12 && day == 30;
    }

    public override bool IsLeapMonth(int year, int month, int era)
    {
        if (month < 1 || month > 12)
            throw new Exception("Invalid calendar month");

        // After range checking, no month is ever a leap month.
        return false;
    }

    public override bool IsLeapYear(int year, int era)
    {
        if (year < 1 || year > 9666)
            throw new Exception("Invalid calendar year");

        if (era != 0 && era != CurrentEra)
            throw new Exception("Invalid calendar year");

        // Exactly 11 years in every 30 are leap years. Year 1 gives 25 % 30 = 25, so it is not a
        // leap year. Year 2 gives 36 % 30 = 6, so it is one.
        if ((year * 11 + 14) % 30 < 11)
            return true;

        return false;
    }

    public override DateTime ToDateTime(int year, int month, int day, int hour, int min, int sec, int ms, int era)
    {
        if (era != 0 && era != CurrentEra)
            throw new Exception("Invalid calendar era (only 0 and 1 allowed)");

        // The time fields become a tick count, the same time-of-day form AddMonths passes to
        // FromHijriDate.
        return FromHijriDate(year, month, day, new TimeSpan(0, hour, min, sec, ms).Ticks);
    }

    public override int ToFourDigitYear(int year)
    {
        // Only the upper bound is checked here; the base Calendar expands two-digit years using
        // TwoDigitYearMax.
        if (year > 9666)
            throw new Exception("Invalid calendar year");

        return base.ToFourDigitYear(year);
    }

     public override DateTime MinSupportedDateTime
    {
        get
        {
            // The earliest date is a July 622 Gregorian day, with GetDayAdjustment subtracted from
            // the day number.
            return new DateTime(622, 7, 18 - GetDayAdjustment());
        }
    }

    public override DateTime MaxSupportedDateTime
    {
        get
        {
            return DateTime.MaxValue;
        }
    }
}
