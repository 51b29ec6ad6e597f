using System.Drawing;

public sealed partial class CalendarView
{
    public sealed class CalendarCell
    {
        private Rectangle m_rectangle;
        private int m_day;
        private int m_month;
        private int m_year;
        private string m_dayString;
        private DayState m_wonderCategory;
    }
}
