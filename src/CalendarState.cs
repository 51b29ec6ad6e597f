using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// The selected day and today in the shown calendar (Persian, Gregorian or Hijri, picked by the view mode),
/// with the month data and the texts the pages draw.
/// </summary>
public static class CalendarState
{
    // the shown calendar; null is the Persian calendar of PersianCalendar
    private static Calendar calendar;

    public static DateTime CurrentDate { get; private set; } = DateTime.Today;

    public static int SelectedYear { get; private set; }
    public static int SelectedMonth { get; private set; }
    public static int SelectedDay { get; private set; }
    public static int TodayYear { get; private set; }
    public static int TodayMonth { get; private set; }
    public static int TodayDay { get; private set; }
    public static int PreviousYear { get; private set; }
    public static int PreviousMonth { get; private set; }
    public static int PreviousMonthDays { get; private set; }
    public static int NextYear { get; private set; }
    public static int NextMonth { get; private set; }
    public static int DaysInMonth { get; private set; }

    /// <summary>The weekday (0 = Sunday) of the first day of the selected month.</summary>
    public static int FirstWeekdayOffset { get; private set; }

    /// <summary>The grid columns (0 = first day of the week) of the weekend.</summary>
    public static List<int> WeekendDays { get; private set; }

    /// <summary>The short weekday names, from the first day of the week on.</summary>
    public static List<string> WeekdayShortNames { get; private set; }

    public static string CalendarName { get; private set; }
    public static string MonthNameText { get; private set; }
    public static string YearText { get; private set; }
    public static string WeekdayText { get; private set; }
    public static string DayText { get; private set; }

    public static void ApplyCalendarType()
    {
        switch (DisplayManager.Settings.GetGeneral().GetViewMode())
        {
            case SettingsBundle.ViewMode.Convenient:
                calendar = new GregorianCalendar();
                break;
            case SettingsBundle.ViewMode.Strict:
                calendar = new LunarCalendar();
                break;
            default:
                calendar = null;
                break;
        }
    }

    public static void SetDate(DateTime date)
    {
        CurrentDate = date.Date;
        RecalculateDate();
    }

    /// <summary>Selects a day of the shown calendar; the day is clamped to the month's length.</summary>
    public static void SetDateParts(int year, int month, int day)
    {
        SetDate(ToDate(year, month, Math.Min(day, DaysIn(year, month))));
    }

    public static void MoveByOffset(int years, int months, int days)
    {
        int month = (SelectedYear + years) * 12 + SelectedMonth - 1 + months;
        SetDateParts(month / 12, month % 12 + 1, SelectedDay);
        SetDate(CurrentDate.AddDays(days));
    }

    public static void MoveToNextMonth()
    {
        MoveByOffset(0, 1, 0);
    }

    public static void MoveToPreviousMonth()
    {
        MoveByOffset(0, -1, 0);
    }

    public static void RecalculateDate()
    {
        int year, month, day;
        ToParts(DateTime.Today, out year, out month, out day);
        TodayYear = year;
        TodayMonth = month;
        TodayDay = day;

        ToParts(CurrentDate, out year, out month, out day);
        SelectedYear = year;
        SelectedMonth = month;
        SelectedDay = day;
        DaysInMonth = DaysIn(year, month);
        PreviousYear = (month == 1) ? year - 1 : year;
        PreviousMonth = (month == 1) ? 12 : month - 1;
        PreviousMonthDays = DaysIn(PreviousYear, PreviousMonth);
        NextYear = (month == 12) ? year + 1 : year;
        NextMonth = (month == 12) ? 1 : month + 1;
        FirstWeekdayOffset = (int)CurrentDate.AddDays(1 - day).DayOfWeek;

        SettingsBundle.DateSettings week = DisplayManager.Settings.GetActiveDates();
        int firstDay = (int)week.GetFirstDay();
        WeekendDays = new List<int> { ((int)week.GetWeekendDay() - firstDay + 7) % 7 };
        WeekdayShortNames = new List<string>();
        for (int i = 0; i < 7; i++)
            WeekdayShortNames.Add(DisplayManager.Config.GetDates().GetWeekdays().GetShortNames().GetName((firstDay + i) % 7));

        DateTexts texts = DisplayManager.Config.GetDates();
        if (calendar == null)
        {
            CalendarName = texts.GetPersian();
            MonthNameText = texts.GetMonths().GetPersian().GetName(month);
        }
        else if (calendar is LunarCalendar)
        {
            CalendarName = texts.GetHijri();
            MonthNameText = texts.GetMonths().GetHijri().GetName(month);
        }
        else
        {
            CalendarName = texts.GetGregorian();
            MonthNameText = texts.GetMonths().GetGregorian().GetName(month);
        }
        YearText = DisplayManager.FormatNumber(year);
        DayText = DisplayManager.FormatNumber(day);
        WeekdayText = texts.GetWeekdays().GetFullNames().GetName((int)CurrentDate.DayOfWeek);
    }

    /// <summary>"Today", "Yesterday", "Tomorrow" or the number of days from today.</summary>
    public static string GetRelativeDayText()
    {
        DateTexts texts = DisplayManager.Config.GetDates();
        int days = (CurrentDate - DateTime.Today).Days;
        if (days == 0)
            return texts.GetToday();
        if (days == -1)
            return texts.GetYesterday();
        if (days == 1)
            return texts.GetTomorrow();
        string number = DisplayManager.FormatNumber(Math.Abs(days));
        string text = (days < 0) ? texts.GetDaysAgo() : texts.GetDaysLater();
        if (DisplayManager.Settings.NeedsTextReversal())
            return text + " " + number;
        return number + " " + text;
    }

    private static void ToParts(DateTime date, out int year, out int month, out int day)
    {
        if (calendar == null)
        {
            PersianDate persian = PersianCalendar.FromDateTime(date);
            year = persian.GetYear();
            month = persian.GetMonth();
            day = persian.GetDay();
        }
        else
        {
            year = calendar.GetYear(date);
            month = calendar.GetMonth(date);
            day = calendar.GetDayOfMonth(date);
        }
    }

    private static DateTime ToDate(int year, int month, int day)
    {
        if (calendar != null)
            return calendar.ToDateTime(year, month, day, 0, 0, 0, 0);
        PersianDate today = PersianCalendar.FromDateTime(DateTime.Today);
        return DateTime.Today.AddDays(PersianCalendar.ToSerialDayNumber(year, month, day) - PersianCalendar.ToSerialDayNumber(today.GetYear(), today.GetMonth(), today.GetDay()));
    }

    private static int DaysIn(int year, int month)
    {
        DateTime next = (month == 12) ? ToDate(year + 1, 1, 1) : ToDate(year, month + 1, 1);
        return (next - ToDate(year, month, 1)).Days;
    }
}
