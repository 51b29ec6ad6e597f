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
        public string cmm = "یکشنبه";
        public string cmn = "دوشنبه";
        public string cmo = "سه‌شنبه";
        public string cmp = "چهارشنبه";
        public string cmq = "پنجشنبه";
        public string cmr = "جمعه";
        public string cms = "شنبه";
    }

    public sealed class Texts
    {
        private WeekdayNames weekdayNames = new WeekdayNames();

        public WeekdayNames cmu() { return weekdayNames; }
    }

    public static Texts jg = new Texts();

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

    public int dja()            { return year;    }
    public int djd()            { return month;   }
    public int cjp()            { return day;     }
    public int cjq()            { return hour;    }
    public void cjq(int value)  { hour = value;   }
    public int cjr()            { return minute;  }
    public void cjr(int value)  { minute = value; }
    public int cjs()            { return second;  }
    public void cjs(int value)  { second = value; }

	/// <summary>
	/// Whether the date is empty (unset or unreadable)
	/// </summary>
    public bool djc()
    {
        return year == 0 && month == 0 && day == 0;
    }
}
