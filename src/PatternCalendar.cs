using System;
using System.Globalization;

/// <summary>
/// Represents a solar calendar with six 31-day months, five 30-day months and a last month of 29 or 30 days.
/// </summary>
public sealed class PatternCalendar : Calendar
{
    private int m_twoDigitYearMax = 1409;
    /// <summary>
    /// Indicates the current era.
    /// </summary>
    public new static readonly int CurrentEra = 1;
    /// <summary>
    /// Returns the date that is the specified number of months away from the specified date.
    /// </summary>
    /// <param name="time">A <see cref="T:DateTime"/> that specifies a date.</param>
    /// <param name="months">The number of months to add.</param>
    /// <returns>The <see cref="T:DateTime">DateTime</see> that results from adding the specified number of months to the specified date.</returns>
    public override DateTime AddMonths(DateTime time, int months)
    {
        if (Math.Abs(months) > 120000)
        {
            throw new Exception("Months argument error");
        }

        int year = GetYear(true, time);
        int month = GetMonth(false, time);
        int day = GetDayOfMonth(false, time);

        // Two phase adjustment.
        month += (year - 1) * 12 + months;
        year = (month - 1) / 12 + 1;
        month -= (year - 1) * 12;

        // Find the last day of the given month (this is a bit of a kludge).
        if (day > 29)
        {
            int lastday = GetDaysInMonth(false, year, month, 0);

            if (lastday < day)
            {
                day = lastday;
            }
        }

        try
        {
            return ToDateTime(year, month, day, 0, 0, 0, 0) + time.TimeOfDay;
        }
        catch (ArgumentOutOfRangeException)
        {
            throw new Exception("AddMonth argument error");
        }
    }

    /// <summary>
    /// Returns the date that is the specified number of years away from the specified date.
    /// </summary>
    /// <param name="time">A <see cref="T:DateTime"/> that specifies a date.</param>
    /// <param name="years">The number of years to add.</param>
    /// <returns>The <see cref="T:DateTime">DateTime</see> that results from adding the specified number of years to the specified date.</returns>
    public override DateTime AddYears(DateTime time, int years)
    {
        int year = GetYear(true, time);
        int month = GetMonth(false, time);
        int day = GetDayOfMonth(false, time);
        year += years;

        // Find the last day of the given month (this is a bit of a kludge).
        if (day == 30 && month == 12 && !IsLeapYear(false, year, 0))
        {
            day = 29;
        }

        try
        {
            return ToDateTime(year, month, day, 0, 0, 0, 0) + time.TimeOfDay;
        }
        catch (ArgumentOutOfRangeException)
        {
            throw new Exception("AddMonth argument error");
        }
    }

    /// <summary>
    /// Gets the day of the month from the specified DateTime.
    /// </summary>
    /// <param name="time">The DateTime to read.</param>
    /// <returns>Int32 value representing the day of the month.</returns>
    public override int GetDayOfMonth(DateTime time)
    {
        return GetDayOfMonth(true, time);
    }

    private int GetDayOfMonth(bool fCheckedTime, DateTime dt)
    {
        int x = GetDayOfYear(fCheckedTime, dt);
        const int longmonthdays = 31;
        const int longmonths = 6;

        for (int i = 0; i < longmonths; i++)
        {
            if (x <= longmonthdays)
            {
                return x;
            }

            x -= longmonthdays;
        }

        const int shortmonthdays = 30;
        const int shortmonths = 5;

        for (int i = 0; i < shortmonths; i++)
        {
            if (x <= shortmonthdays)
            {
                return x;
            }

            x -= shortmonthdays;
        }

        return x;
    }

    /// <summary>
    /// Gets the day of the week from the specified DateTime.
    /// </summary>
    /// <param name="time">The DateTime to read.</param>
    /// <returns>A <see cref="T:DayOfWeek">DayOfWeek</see> enum, indicating the day of the week for the specified DateTime.</returns>
    public override DayOfWeek GetDayOfWeek(DateTime time)
    {
        return time.DayOfWeek;
    }

    /// <summary>
    /// Gets the day of the year from the specified DateTime.
    /// </summary>
    /// <param name="time">The DateTime to read.</param>
    /// <returns>Int32 value representing the day of the year.</returns>
    public override int GetDayOfYear(DateTime time)
    {
        return GetDayOfYear(true, time);
    }

    private int GetDayOfYear(bool fCheckedTime, DateTime time)
    {
        int _;
        int dayofyear;

        GetYMD(fCheckedTime, time, out _, out dayofyear);

        return dayofyear;
    }

    /// <summary>
    /// Gets the number of days in the specified month in the specified year and era.
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <param name="month">An integer that represents the month.</param>
    /// <param name="era">An integer that represents the era.</param>
    /// <returns>The number of days in the specified month in the specified year.</returns>
    public override int GetDaysInMonth(int year, int month, int era)
    {
        return GetDaysInMonth(true, year, month, era);
    }

    private int GetDaysInMonth(bool fCheckedArg, int year, int month, int era)
    {
        CheckEraRange(fCheckedArg, era);
        CheckYearRange(fCheckedArg, year);
        CheckMonthRange(fCheckedArg, month);

        if (month < 7)
        {
            return 31;
        }

        if (month < 12)
        {
            return 30;
        }

        if (IsLeapYear(false, year, 0))
        {
            return 30;
        }

        return 29;
    }

    /// <summary>
    /// Gets the number of days in the specified year and era.
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <param name="era">An integer that represents the era.</param>
    /// <returns>The number of days in the specified year.</returns>
    public override int GetDaysInYear(int year, int era)
    {
        return GetDaysInYear(true, year, era);
    }

    private int GetDaysInYear(bool fCheckedArg, int year, int era)
    {
        if (IsLeapYear(fCheckedArg, year, era))
        {
            return 366;
        }

        return 365;
    }

    /// <summary>
    /// Gets the era from the specified DateTime.
    /// </summary>
    /// <param name="time">The DateTime to read.</param>
    /// <returns>The Era property</returns>
    public override int GetEra(DateTime time)
    {
        CheckDateRange(true, time);
        return CurrentEra;
    }

    /// <summary>
    /// Gets the month from the specified DateTime.
    /// </summary>
    /// <param name="time">The DateTime to read.</param>
    /// <returns>Int32 value representing the month.</returns>
    public override int GetMonth(DateTime time)
    {
        return GetMonth(true, time);
    }

    private int GetMonth(bool fCheckedTime, DateTime time)
    {
        int dayofyear = GetDayOfYear(fCheckedTime, time);

        if (dayofyear <= 31)
        {
            return 1;
        }

        if (dayofyear <= 62)
        {
            return 2;
        }

        if (dayofyear <= 93)
        {
            return 3;
        }

        if (dayofyear <= 124)
        {
            return 4;
        }

        if (dayofyear <= 155)
        {
            return 5;
        }

        if (dayofyear <= 186)
        {
            return 6;
        }

        if (dayofyear <= 216)
        {
            return 7;
        }

        if (dayofyear <= 246)
        {
            return 8;
        }

        if (dayofyear <= 276)
        {
            return 9;
        }

        if (dayofyear <= 306)
        {
            return 10;
        }

        if (dayofyear <= 336)
        {
            return 11;
        }

        return 12;
    }

    /// <summary>
    /// Gets the number of months in the specified year and era.
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <param name="era">An integer that represents the era.</param>
    /// <returns>The number of months in the specified year in the specified era.</returns>
    public override int GetMonthsInYear(int year, int era)
    {
        CheckEraRange(true, era);
        CheckYearRange(true, year);

        return 12;
    }

    /// <summary>
    /// Gets the year from the specified DateTime.
    /// </summary>
    /// <param name="time">The DateTime to read.</param>
    /// <returns>Int32 value representing the year.</returns>
    public override int GetYear(DateTime time)
    {
        return GetYear(true, time);
    }

    private int GetYear(bool fCheckedTime, DateTime time)
    {
        int year, _;
        GetYMD(fCheckedTime, time, out year, out _);
        
        return year;
    }

    /// <summary>
    /// Determines whether the specified date in the specified era is a leap day.
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <param name="month">An integer that represents the month.</param>
    /// <param name="day">An integer that represents the day.</param>
    /// <param name="era">An integer that represents the era.</param>
    /// <returns>true if the specified day is a leap day; otherwise, false.</returns>
    public override bool IsLeapDay(int year, int month, int day, int era)
    {
        CheckEraRange(true, era);
        CheckYearRange(true, year);
        CheckMonthRange(true, month);

        if (day == 30 && month == 12 && IsLeapYear(false, year, 0))
        {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Determines whether the specified month in the specified year in the specified era is a leap month.
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <param name="month">An integer that represents the month.</param>
    /// <param name="era">An integer that represents the era.</param>
    /// <returns>true if the specified month is a leap month; otherwise, false.</returns>
    public override bool IsLeapMonth(int year, int month, int era)
    {
        CheckEraRange(true, era);
        CheckYearRange(true, year);
        CheckMonthRange(true, month);

        return false;
    }

    private static bool IsInLeapCycle(int year)
    {
        double fraction = 31d * (year + 38d) / 128d;

        if (fraction - Math.Floor(fraction) < 0.31)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Determines whether the specified year in the specified era is a leap year.
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <param name="era">An integer that represents the era.</param>
    /// <returns>true if the specified year is a leap year; otherwise, false.</returns>
    public override bool IsLeapYear(int year, int era)
    {
        return IsLeapYear(true, year, era);
    }

    private bool IsLeapYear(bool fCheckedArg, int year, int era)
    {
        CheckEraRange(fCheckedArg, era);
        CheckYearRange(fCheckedArg, year);
        
        if (IsInLeapCycle(year) && !IsInLeapCycle(year - 1))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the DateTime value from the provided parameters
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <param name="month">An integer that represents the month.</param>
    /// <param name="day">An integer that represents the day.</param>
    /// <param name="hour">An integer that represents the hour.</param>
    /// <param name="minute">An integer that represents the minute.</param>
    /// <param name="second">An integer that represents the second.</param>
    /// <param name="millisecond">An integer that represents the millisecond.</param>
    /// <param name="era">An integer that represents the era.</param>
    /// <returns>The DateTime value from the provided parameters</returns>
    public override DateTime ToDateTime(int year, int month, int day, int hour, int minute, int second, int millisecond, int era)
    {
        CheckEraRange(true, era);
        CheckDayOfMonthRange(true, year, month, day);

        int days = day;

        for (var i = 1; i < month; ++i)
        {
            if (i < 7)
            {
                days += 31;
            }
            else if (i < 12)
            {
                days += 30;
            }
        }

        days += 365 * year + GetLeapYearCount(false, year);

        var time = new DateTime(1, 1, 1, hour, minute, second, millisecond);
        var ticks = days * TimeSpan.TicksPerDay + time.Ticks + 195721056000000000L;
        
        try
        {
            return new DateTime(ticks);
        }
        catch (ArgumentOutOfRangeException)
        {
            throw new Exception("ToDateTime argument error");
        }
    }

    /// <summary>
    /// Converts the specified year to a four-digit year by using the two-digit year maximum to determine the century
    /// </summary>
    /// <param name="year">An integer that represents the two-digit year.</param>
    /// <returns>An integer that contains the four-digit representation of year.</returns>
    public override int ToFourDigitYear(int year)
    {
        if (year != 0)
        {
            try
            {
                CheckYearRange(true, year);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new Exception("ToFourDigitYear error");
            }
        }
        
        if (year > 99)
        {
            return year;
        }

        int CentInt = GetTwoDigitYearMax() / 100;
        
        if (year > GetTwoDigitYearMax() - (CentInt * 100))
        {
            CentInt--;
        }

        return CentInt * 100 + year;
    }

    /// <summary>
    /// Gets the list of eras that are currently available in this calendar.
    /// </summary>
    public override int[] Eras
    {
        get
        {
            int[] eraCalArray = { CurrentEra };
            return eraCalArray;
        }
    }

    #region New Members

    /// <summary>
    /// Returns the last year of the range that a two-digit year can represent.
    /// </summary>
    /// <returns>The last year of the two-digit year range.</returns>
    public int GetTwoDigitYearMax()
    {
        return m_twoDigitYearMax;
    }

    /// <summary>
    /// Sets the last year of the range that a two-digit year can represent.
    /// </summary>
    /// <param name="value">Int32 value indicating the last year of the two-digit year range</param>
    public void SetTwoDigitYearMax(int value)
    {
        if (value < 100 || 9378 < value)
        {
            throw new Exception("ToFourDigitYear error");
        }

        m_twoDigitYearMax = value;
    }

    /// <summary>
    /// Returns the century for the specified DateTime.
    /// </summary>
    /// <param name="time">A DateTime</param>
    /// <returns>The century of the date.</returns>
    public int GetCentury(DateTime time)
    {
        return (GetYear(true, time) - 1) / 100 + 1;
    }

    /// <summary>
    /// Returns the number of leap years before the specified year.
    /// </summary>
    /// <param name="year">An integer that represents the year.</param>
    /// <returns>The number of leap years.</returns>
    public int GetLeapYearCount(int year)
    {
        return GetLeapYearCount(true, year);
    }

    private int GetLeapYearCount(bool fCheckedArg, int year)
    {
        CheckYearRange(fCheckedArg, year);

        int count = 0;
        
        for (var i = 4; i < year; ++i)
        {
            if (IsLeapYear(false, i, 0))
            {
                ++count;
                i += 3;
            }
        }

        return count;
    }

    private void CheckEraRange(bool fCheckedArg, int era)
    {
        if (fCheckedArg)
        {
            if (era < 0 || 1 < era)
            {
                throw new Exception("era");
            }
        }
    }

    private void CheckYearRange(bool fCheckedArg, int year)
    {
        if (fCheckedArg)
        {
            if (year < 1 || 9378 < year)
            {
                throw new Exception("year");
            }
        }
    }

    private void CheckMonthRange(bool fCheckedArg, int month)
    {
        if (fCheckedArg)
        {
            if (month < 1 || 12 < month)
            {
                throw new Exception("Months argument error");
            }
        }
    }

    private void CheckDayOfMonthRange(bool fCheckedArg, int year, int month, int day)
    {
        if (fCheckedArg)
        {
            int nDayInMonth = GetDaysInMonth(true, year, month, 0);

            if (day < 1 || nDayInMonth < day)
            {
                if (day == 30 && month == 12)
                {
                    throw new Exception("this range is [1, {0}]");
                }
                
                throw new Exception("day");
            }
        }
    }

    private void CheckDateRange(bool fCheckedArg, DateTime time)
    {
        if (fCheckedArg)
        {
            long ticks = time.Ticks;
            
            if (ticks < MinSupportedDateTime.Ticks)
            {
                throw new Exception("AddMonth argument error");
            }
        }
    }

    private void GetYMD(bool fCheckedTime, DateTime time, out int y, out int d)
    {
        CheckDateRange(fCheckedTime, time);
        
        var days = (time - new DateTime(196036416000000000L)).Days;
        
        y = 1;
        for (int daysinyear = 365; days > daysinyear; daysinyear = GetDaysInYear(false, y, 0))
        {
            days = days - daysinyear;
            y = y + 1;
        }

        d = days;
    }
    #endregion

    #region Overrides
    
    /// <summary>
    /// Gets the earliest date and time supported by this calendar.
    /// </summary>
    public override DateTime MinSupportedDateTime
    {
        get
        {
            return new DateTime(622, 3, 22);
        }
    }

    /// <summary>
    /// Gets the latest date and time supported by this calendar.
    /// </summary>
    public override DateTime MaxSupportedDateTime
    {
        get
        {
            return DateTime.MaxValue;
        }
    }
    #endregion
}
