/*
 * Holds one day of the calendar grid: its rectangle, display text, day, month, year and a DayState
 * that CalendarView's drawing code maps to a font, a brush and a background.
 */
using System.Drawing;

public sealed partial class CalendarView
{
    public sealed class CalendarCell
    {
        private Rectangle m_bounds;
        private int m_day;
        private int m_month;
        private int m_year;
        private string m_text;
        private DayState m_state;

        /// <summary>
        /// The states are mutually exclusive, so "today and selected" needs its own member,
        /// ThisMonthSelectedCurrent, rather than two flags.
        /// </summary>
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

        public Rectangle Bounds { get { return m_bounds; } set { m_bounds = value; } }
        public string Text { get { return m_text; } set { m_text = value; } }
        public DayState State { get { return m_state; } set { m_state = value; } }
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
                // Reads the today mark before State changes. Selecting keeps that mark, and
                // deselecting a cell that is not selected changes nothing.
                bool today = State == DayState.ThisMonthToday || State == DayState.ThisMonthSelectedCurrent;
                // On deselect the fallback compares only Month with CalendarState.SelectedMonth. A
                // cell of another month returns to AnotherMonthWeek, and a day of this month
                // returns to ThisMonthWeek.
                if (value)
                    State = today ? DayState.ThisMonthSelectedCurrent : DayState.ThisMonthSelected;
                else if (IsSelected)
                    State = today ? DayState.ThisMonthToday : Month == CalendarState.SelectedMonth ? DayState.ThisMonthWeek : DayState.AnotherMonthWeek;
            }
        }
    }
}
