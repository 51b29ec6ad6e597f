using System;
using System.Globalization;

/// <summary>
///  Converts dates between the Gregorian and the Persian calendar
/// </summary>
public sealed class PersianCalendar
{
    static double MEAN_JULIAN_YEAR = 365.25;

    static int _persian_epoch_offset = 226894;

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
    private static int _is_persian_leap_year(int wYear)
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
    private static int _is_gregorian_leap_year(int wYear)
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
    private static int _gregorian_day_number(int wYear, int wMonth, int wDay)
    {
        int
                four, hundred, fourhundred,
                leap, day, ds, daynumber;

        four = (wYear - 1) / 4;
        hundred = (wYear - 1) / 100;
        fourhundred = (wYear - 1) / 400;

        leap = _is_gregorian_leap_year(wYear);
        day = wDay;

        for (ds = 0; ds < (wMonth - 1); ds++)
            day += GetGregorianMonthDays()[leap, ds];

        daynumber = (wYear - 1) * 365 + day + four - hundred + fourhundred;

        return  daynumber;
    }

	/// <summary>
	/// Counts the leap days of the Persian years up to the given year
	/// </summary>
	/// <param name="wYear"></param>
    private static int _persian_leap_days_up_to(int wYear)
    {
        int
                leapdays, yearincycle,
                cycles, leapyear = 1;

        cycles = wYear / 33;
        yearincycle = wYear - cycles * 33;
        leapdays = cycles * 8;

        if (yearincycle > 0)
        {
            for (leapyear = 1; leapyear <= 18; leapyear += 4)
            {
                if (leapyear > yearincycle)
                    break;

                leapdays++;
            }
        }

        if (yearincycle > 21)
        {
            for (leapyear = 22; leapyear <= 31; leapyear += 4)
            {
                if (leapyear > yearincycle)
                    break;

                leapdays++;
            }
        }

        return  leapdays;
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
                daynumber;

        leapyear = _is_persian_leap_year(wYear);

        for (ds = 0; ds < (wMonth - 1); ds++)
            wDay += GetPersianMonthDays()[leapyear, ds];

        extradays = _persian_leap_days_up_to(wYear - 1);
        daynumber = ((wYear - 1) * 365 + extradays + wDay);

        return  daynumber;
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
        PersianDate date = ParseToPersianDate(dateToConvert);
        date.SetHour(newTime.Hours);
        date.SetMinute(newTime.Minutes);
        date.SetSecond(newTime.Seconds);
        return date;
    }


    /// <summary>
    ///  Converts a Gregorian date into a Persian date
    /// </summary>
    /// <param name="date"></param>
    public static PersianDate FromDateTime(DateTime date)
    {
        int
            year = date.Year,
            month = date.Month,
            day = date.Day;

        int daynumber = _gregorian_day_number(year, month, day);
        daynumber = daynumber - _persian_epoch_offset;
        int theyear = (int)(daynumber / (MEAN_JULIAN_YEAR - 0.007575757575757576));

        int leapdays = _persian_leap_days_up_to(theyear);
        int dayofyear = daynumber - (365 * theyear + leapdays);

        theyear++;

        if (dayofyear == 0)
        {
            theyear--;

            if (_is_persian_leap_year(theyear) == 1)
                dayofyear = 366;
            else
                dayofyear = 365;
        }
        else if (dayofyear == 366 && _is_persian_leap_year(theyear) != 1)
        {
            dayofyear = 1;
            theyear++;
        }

        int leapyear, i;
        leapyear = _is_persian_leap_year(theyear);

        for (i = 0; i <= 12; i++)
        {
            if (dayofyear <= GetPersianMonthDays()[leapyear, i])
                break;

            dayofyear -= GetPersianMonthDays()[leapyear, i];
        }

        return  new PersianDate(theyear, i + 1, dayofyear, date.Hour, date.Minute, date.Second);
    }

    public static System.DateTime ParseToDateTime(string sDate)
    {
        PersianDate date = new PersianDate(sDate);
        return Convert.ToDateTime(FormatDate(date), CultureInfo.InvariantCulture);
    }

	/// <summary>
	/// Converts a Persian date into a Gregorian date
	/// </summary>
	/// <param name="date"></param>
    public static System.DateTime ToDateTime(PersianDate date)
    {
        return Convert.ToDateTime(FormatDate(date), CultureInfo.InvariantCulture);
    }

	/// <summary>
	/// Converts a Persian date into a Gregorian date string
	/// </summary>
	/// <param name="date"></param>
    public static string FormatDate(PersianDate date)
    {
        int
                year = date.GetYear(),
                month = date.GetMonth(),
                day = date.GetDay();

        int daynumber = ToSerialDayNumber(year, month, day);

        daynumber += _persian_epoch_offset;

        int theyear = (int)(daynumber / (MEAN_JULIAN_YEAR - 0.007575757575757576));
        int fours = 0, hundreds = 0, fourhundreds = 0;

        fours = theyear / 4;
        hundreds = theyear / 100;
        fourhundreds = theyear / 400;

        int dayofyear = daynumber - 365 * theyear - (fours - hundreds + fourhundreds);
        theyear++;

        if (dayofyear == 0)
        {
            theyear--;

            if (_is_gregorian_leap_year(theyear) == 1)
                dayofyear = 366;
            else
                dayofyear = 365;
        }
        else if (dayofyear == 366 && _is_gregorian_leap_year(theyear) != 1)
        {
            dayofyear = 1;
            theyear++;
        }

        int leapyear, i;
        leapyear = _is_gregorian_leap_year(theyear);

        for (i = 0; i <= 12; i++)
        {
            if (dayofyear <= GetGregorianMonthDays()[leapyear, i])
                break;

            dayofyear -= GetGregorianMonthDays()[leapyear, i];
        }

        return  
            FormatDatePart(i + 1) + "/" +
            FormatDatePart(dayofyear) + "/" + theyear +
            " " + FormatDatePart(date.GetHour()) + ":" +
            FormatDatePart(date.GetMinute()) + ":" +
            FormatDatePart(date.GetSecond());
    }

	/// <summary>
	/// Formats a date part with two digits
	/// </summary>
	/// <param name="iDate">Date part to format</param>
    static string FormatDatePart(int iDate)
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
            return GetLocalizedWeekdayName(ToDateTime(date));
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
