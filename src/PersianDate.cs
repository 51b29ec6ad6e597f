using System;

/// <summary>
///  A date (and time of day) in the Persian calendar
/// </summary>
public sealed class PersianDate
{
    /// <summary>
    /// The Persian weekday names, Sunday to Saturday
    /// </summary>
    public sealed class WeekdayNames
    {
        public string Sunday = "یکشنبه";
        public string Monday = "دوشنبه";
        public string Tuesday = "سه‌شنبه";
        public string Wednesday = "چهارشنبه";
        public string Thursday = "پنجشنبه";
        public string Friday = "جمعه";
        public string Saturday = "شنبه";
    }

    public sealed class Texts
    {
        private WeekdayNames weekdayNames = new WeekdayNames();

        public WeekdayNames GetWeekdayNames() { return weekdayNames; }
    }

    public static Texts Strings = new Texts();

    private int year, month, day, hour, minute, second;

    public PersianDate(int year, int month, int day, int hour, int minute, int second)
    {
        this.year = year;
        this.month = month;
        this.day = day;
        this.hour = hour;
        this.minute = minute;
        this.second = second;
    }

	/// <summary>
	/// Reads a date written as year/month/day, optionally followed by hour:minute:second
	/// </summary>
	/// <param name="date">The date to read; an unreadable date gives an empty date</param>
    public PersianDate(string date)
    {
        string[] parts = date.Split(new char[] { '/', '-', ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
        int[] values = new int[6];
        for (int i = 0; i < parts.Length && i < 6; i++)
        {
            if (!int.TryParse(parts[i], out values[i]) || parts.Length < 3)
            {
                values = new int[6];
                break;
            }
        }
        year = values[0]; month = values[1]; day = values[2];
        hour = values[3]; minute = values[4]; second = values[5];
    }

    public int GetYear()            { return year;    }
    public int GetMonth()            { return month;   }
    public int GetDay()            { return day;     }
    public int GetHour()            { return hour;    }
    public void SetHour(int value)  { hour = value;   }
    public int GetMinute()            { return minute;  }
    public void SetMinute(int value)  { minute = value; }
    public int GetSecond()            { return second;  }
    public void SetSecond(int value)  { second = value; }

	/// <summary>
	/// Whether the date is empty (unset or unreadable)
	/// </summary>
    public bool IsEmpty()
    {
        return year == 0 && month == 0 && day == 0;
    }
}
