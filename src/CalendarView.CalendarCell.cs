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

        public enum DayState
        {
            ThisMonthWeek,
            AnotherMonthWeek,
            WeekEnd,
            ThisMonthToday,
            ThisMonthSelected,
            ThisMonthDay,
            ThisMonthCurrent,
            ThisMonthSelectedCurrent
        }

        public Rectangle Bounds { get { return m_rectangle; } set { m_rectangle = value; } }
        public string Text { get { return m_dayString; } set { m_dayString = value; } }
        public DayState State { get { return m_wonderCategory; } set { m_wonderCategory = value; } }
        public int Day { get { return m_day; } set { m_day = value; } }
        public int Month { get { return m_month; } set { m_month = value; } }
        public int Year { get { return m_year; } set { m_year = value; } }


        /// <summary>
        /// Marks the cell as the chosen day, keeping the today mark.
        /// </summary>
        public bool IsSelected
        {
            get { return State == DayState.ThisMonthSelected || State == DayState.ThisMonthSelectedCurrent; }
            set
            {
                bool today = State == DayState.ThisMonthToday || State == DayState.ThisMonthSelectedCurrent;
                if (value)
                    State = today ? DayState.ThisMonthSelectedCurrent : DayState.ThisMonthSelected;
                else if (IsSelected)
                    State = today ? DayState.ThisMonthToday : Month == CalendarState.SelectedMonth ? DayState.ThisMonthWeek : DayState.AnotherMonthWeek;
            }
        }
    }
}
