using System;
using System.Globalization;

/// <summary>
///  Converts dates between the Gregorian and the Persian calendar
/// </summary>
public sealed class PersianCalendar
{
    static double MEAN_SYNODIC_MONTH = 365.25;

    static int _get_julian_day_number_offset = 226894;

    static int[,] _days_in_month = new int[,] {
                                                   {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31},
                                                   {31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}};

    static int[,] _persian_days_in_month = new int[,] {
                                                   {31, 31, 31, 31, 31, 31, 30, 30, 30, 30, 30, 29},
                                                   {31, 31, 31, 31, 31, 31, 30, 30, 30, 30, 30, 30}};

	/// <summary>
	/// Gets the days per Gregorian month (common year, leap year)
	/// </summary>
    internal static int[,] GetGregorianMonthDays()
    {
        return _days_in_month;
    }

	/// <summary>
	/// Gets the days per Persian month (common year, leap year)
	/// </summary>
    internal static int[,] GetPersianMonthDays()
    {
        return _persian_days_in_month;
    }

	/// <summary>
	/// Gets the short weekday names, Sunday to Saturday: the first letter of each name
	/// </summary>
    internal static string[] GetShortWeekdayNames()
    {
        string[] names = GetWeekdayNames();
        for (int i = 0; i < names.Length; i++)
            names[i] = names[i].Substring(0, 1);
        return names;
    }

	/// <summary>
	/// Gets the weekday names, Sunday to Saturday
	/// </summary>
    internal static string[] GetWeekdayNames()
    {
        PersianDate.WeekdayNames names = PersianDate.Strings.GetWeekdayNames();
        return new string[] { names.Sunday, names.Monday, names.Tuesday, names.Wednesday, names.Thursday, names.Friday, names.Saturday };
    }

	/// <summary>
	/// Determines if a Persian year is a leap year
	/// 
	/// (cycles of 33 years; 1, 5, 9, 13, 17, 22, 26, 30)
	/// </summary>
	/// <param name="wYear">Year</param>
    private static int _is_holocene_leap_year(int wYear)
    {
        switch (wYear - wYear / 33 * 33)
        {
            case 1:
            case 5:
            case 9:
            case 13:
            case 17:
            case 22:
            case 26:
            case 30:
                return  1;
        }
        return  0;
    }

	/// <summary>
	/// Determines if a Gregorian year is a leap year
	/// </summary>
	/// <param name="wYear">Year</param>
    private static int _is_leap_year(int wYear)
    {
        int
                iFour = (wYear - (wYear / 4) * 4),
                iHundred = (wYear - (wYear / 100) * 100),
                iFourHundred = (wYear - (wYear / 400) * 400);

        if ((iFour == 0) && (iHundred != 0) || (iFourHundred == 0))
            return  1;

        return  0;
    }

	/// <summary>
	/// Counts the days of a Gregorian date from the start of the era
	/// </summary>
	/// <param name="wYear"></param>
	/// <param name="wMonth"></param>
	/// <param name="wDay"></param>
    private static int _holocene_day_of_year(int wYear, int wMonth, int wDay)
    {
        int
                four, hundred, fourhundred,
                leap, day, ds, year;

        four = (wYear - 1) / 4;
        hundred = (wYear - 1) / 100;
        fourhundred = (wYear - 1) / 400;

        leap = _is_leap_year(wYear);
        day = wDay;

        for (ds = 0; ds < (wMonth - 1); ds++)
            day += GetGregorianMonthDays()[leap, ds];

        year = (wYear - 1) * 365 + day + four - hundred + fourhundred;

        return  year;
    }

	/// <summary>
	/// Counts the leap days of the Persian years up to the given year
	/// </summary>
	/// <param name="wYear"></param>
    private static int _holocene_extra_days_at_year_begin(int wYear)
    {
        int
                dayofyear, tmp_value,
                yearprefix, one = 1;

        yearprefix = wYear / 33;
        tmp_value = wYear - yearprefix * 33;
        dayofyear = yearprefix * 8;

        if (tmp_value > 0)
        {
            for (one = 1; one <= 18; one += 4)
            {
                if (one > tmp_value)
                    break;

                dayofyear++;
            }
        }

        if (tmp_value > 21)
        {
            for (one = 22; one <= 31; one += 4)
            {
                if (one > tmp_value)
                    break;

                dayofyear++;
            }
        }

        return  dayofyear;
    }

	/// <summary>
	/// Counts the days of a Persian date from the start of the era
	/// </summary>
	/// <param name="wYear"></param>
	/// <param name="wMonth"></param>
	/// <param name="wDay"></param>
    internal static int ToSerialDayNumber(int wYear, int wMonth, int wDay)
    {
        int
                leapyear, ds, extradays,
                dayofyear;

        leapyear = _is_holocene_leap_year(wYear);

        for (ds = 0; ds < (wMonth - 1); ds++)
            wDay += GetPersianMonthDays()[leapyear, ds];

        extradays = _holocene_extra_days_at_year_begin(wYear - 1);
        dayofyear = ((wYear - 1) * 365 + extradays + wDay);

        return  dayofyear;
    }

	/// <summary>
	/// Converts a given string into a date
	/// </summary>
	/// <param name="dateToConvert">Date to convert as a string</param>
	/// <returns>Returns a converted time with time 00:00:00</returns>
    public static PersianDate ParseToPersianDate(string dateToConvert)
    {
        return FromDateTime(Convert.ToDateTime(dateToConvert));
    }

	/// <summary>
	/// Converts a given string into a date
	/// </summary>
	/// <param name="dateToConvert">Date to convert as a string</param>
	/// <param name="newTime">New time to use</param>
	/// <returns>Returns a converted date with a new time</returns>
    public static PersianDate ParseToPersianDateTime(string dateToConvert, TimeSpan newTime)
    {
        PersianDate ixnenix = ParseToPersianDate(dateToConvert);
        ixnenix.SetHour(newTime.Hours);
        ixnenix.SetMinute(newTime.Minutes);
        ixnenix.SetSecond(newTime.Seconds);
        return ixnenix;
    }


    /// <summary>
    ///  Converts a Gregorian date into a Persian date
    /// </summary>
    /// <param name="getDate"></param>
    public static PersianDate FromDateTime(DateTime getDate)
    {
        int
            year = getDate.Year,
            month = getDate.Month,
            day = getDate.Day;

        int julian_date = _holocene_day_of_year(year, month, day);
        julian_date = julian_date - _get_julian_day_number_offset;
        int theyear = (int)(julian_date / (MEAN_SYNODIC_MONTH - 0.007575757575757576));

        int extradaysb = _holocene_extra_days_at_year_begin(theyear);
        int dayofyear = julian_date - (365 * theyear + extradaysb);

        theyear++;

        if (dayofyear == 0)
        {
            theyear--;

            if (_is_holocene_leap_year(theyear) == 1)
                dayofyear = 366;
            else
                dayofyear = 365;
        }
        else if (dayofyear == 366 && _is_holocene_leap_year(theyear) != 1)
        {
            dayofyear = 1;
            theyear++;
        }

        int leapyear, i;
        leapyear = _is_holocene_leap_year(theyear);

        for (i = 0; i <= 12; i++)
        {
            if (dayofyear <= GetPersianMonthDays()[leapyear, i])
                break;

            dayofyear -= GetPersianMonthDays()[leapyear, i];
        }

        int month2 = i + 1;
        int day2 = dayofyear;

        return  new PersianDate(theyear, month2, day2, getDate.Hour, getDate.Minute, getDate.Second);
    }

    public static System.DateTime ParseToDateTime(string sDate)
    {
        PersianDate ixnenix = new PersianDate(sDate);
        return Convert.ToDateTime(FormatDate(ixnenix), CultureInfo.InvariantCulture);
    }

	/// <summary>
	/// Converts a Persian date into a Gregorian date
	/// </summary>
	/// <param name="getDate"></param>
    public static System.DateTime ToDateTime(PersianDate getDate)
    {
        return Convert.ToDateTime(FormatDate(getDate), CultureInfo.InvariantCulture);
    }

	/// <summary>
	/// Converts a Persian date into a Gregorian date string
	/// </summary>
	/// <param name="getDate"></param>
    public static string FormatDate(PersianDate getDate)
    {
        int
                year = getDate.GetYear(),
                month = getDate.GetMonth(),
                day = getDate.GetDay();

        int julian_day_number = ToSerialDayNumber(year, month, day);

        julian_day_number += _get_julian_day_number_offset;

        int theyear = (int)(julian_day_number / (MEAN_SYNODIC_MONTH - 0.007575757575757576));
        int yearprefix = 0, yearsuffix = 0, dayinyear = 0;

        yearprefix = theyear / 4;
        yearsuffix = theyear / 100;
        dayinyear = theyear / 400;

        int extradaysb = julian_day_number - 365 * theyear - (yearprefix - yearsuffix + dayinyear);
        theyear++;

        if (extradaysb == 0)
        {
            theyear--;

            if (_is_leap_year(theyear) == 1)
                extradaysb = 366;
            else
                extradaysb = 365;
        }
        else if (extradaysb == 366 && _is_leap_year(theyear) != 1)
        {
            extradaysb = 1;
            theyear++;
        }

        int leapyear, i;
        leapyear = _is_leap_year(theyear);

        for (i = 0; i <= 12; i++)
        {
            if (extradaysb <= GetGregorianMonthDays()[leapyear, i])
                break;

            extradaysb -= GetGregorianMonthDays()[leapyear, i];
        }
        int month2 = i + 1;

        int day2 = extradaysb;

        return  
            FormatDate(month2) + "/" +
            FormatDate(day2) + "/" + theyear +
            " " + FormatDate(getDate.GetHour()) + ":" +
            FormatDate(getDate.GetMinute()) + ":" +
            FormatDate(getDate.GetSecond());
    }

	/// <summary>
	/// Formats a date part with two digits
	/// </summary>
	/// <param name="iDate">Date part to format</param>
    static string FormatDate(int iDate)
    {
        if (iDate > 9)
            return  iDate.ToString();
        else
            return  "0" + iDate.ToString();
    }

	/// <summary>
	/// Gets the full-form day name
	/// </summary>
	/// <param name="date">Date to use for the day</param>
    internal static string GetWeekdayNameOf(PersianDate date)
    {
        if (!date.IsEmpty())
        {
            DateTime tmpDateTime = ToDateTime(date);
            return GetLocalizedWeekdayName(tmpDateTime);
        }
        else
            return string.Empty;
    }

	/// <summary>
	/// Gets the full-form day name of a Gregorian date
	/// </summary>
	/// <param name="dtDateTime">Date to use</param>
    internal static string GetLocalizedWeekdayName(DateTime dtDateTime)
    {
        string englishDay = dtDateTime.DayOfWeek.ToString().ToLower();
        switch (englishDay)
        {
            case "sunday":
                return PersianDate.Strings.GetWeekdayNames().Sunday;
            case "monday":
                return PersianDate.Strings.GetWeekdayNames().Monday;
            case "tuesday":
                return PersianDate.Strings.GetWeekdayNames().Tuesday;
            case "wednesday":
                return PersianDate.Strings.GetWeekdayNames().Wednesday;
            case "thursday":
                return PersianDate.Strings.GetWeekdayNames().Thursday;
            case "friday":
                return PersianDate.Strings.GetWeekdayNames().Friday;
            case "saturday":
                return PersianDate.Strings.GetWeekdayNames().Saturday;
            default:
                return string.Empty;
        }
    }

	/// <summary>
	/// Gets the maximum number of days of a Persian month in a leap year
	/// </summary>
	/// <param name="month">Month to use</param>
    internal static int GetPersianMonthLength(int month)
    {
        return GetPersianMonthDays()[1, month - 1];
    }
}
