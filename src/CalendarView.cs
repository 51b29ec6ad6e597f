using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

public sealed partial class CalendarView : ControlBase
{
    private StringFormat m_StrinbFormat;

    private int m_ColumnCount = 7;
    private int m_RowCount = 6;
    private int m_WonderPadding = 12;
    private List<Rectangle> groupRectangles = new List<Rectangle>();
    private List<Rectangle> lineHorizontalRectangles = new List<Rectangle>();
    private List<Rectangle> lineVerticalRectangles = new List<Rectangle>();
    private List<Rectangle> weekendRectangles = new List<Rectangle>();
    private List<CalendarCell> WonderDays = new List<CalendarCell>();
    private int MonthCurrentPosition = -1;
    private int MonthSelectedPosition = -1;

    public CalendarView()
    {
        AddMouseClick(MouseClickCall);
        AddDoubleClick(MouseDoubleClickCall);
        AddMouseDown(MouseDownCall);
        AddMouseUp(MouseUpCall);

        boundsTop = DisplayManager.GetCurrentScreen().GetSkin().GetLayout().GetCalendarLayout().GetTop();
        boundsLeft = DisplayManager.GetCurrentScreen().GetSkin().GetLayout().GetCalendarLayout().GetLeft();
        boundsWidth = DisplayManager.GetCurrentScreen().GetSkin().GetLayout().GetCalendarLayout().GetWidth();
        boundsHeight = DisplayManager.GetCurrentScreen().GetSkin().GetLayout().GetCalendarLayout().GetHeight();

        m_StrinbFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
    }

    protected override void OnPaint(Graphics graphics)
    {
        if (!Enabled)
            return;

        LayoutGrid();

        GraphicsExtensions.FillGradientWithSettings(graphics, GetBounds(), DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetBackgroundGradient());

        foreach (Rectangle current in weekendRectangles)
        {
            GraphicsExtensions.FillGradientWithSettings(graphics, current, DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetWeekendGradient());
        }

        foreach (Rectangle current2 in lineVerticalRectangles)
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetVerticalLineBrush(), current2);
        }

        foreach (Rectangle current3 in lineHorizontalRectangles)
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetHorizontalLineBrush(), current3);
        }

        foreach (CalendarCell current4 in WonderDays)
        {
            DrawSelected(graphics, current4);
        }

        Dirty = false;
    }

    private void DrawSelected(Graphics graphics, CalendarCell wDay)
    {
        Font font = null;
        Brush brush = null;
        ColorGradient gradient = null;

        switch (wDay.State)
        {
            case CalendarCell.DayState.ThisMonthWeek:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetMonthDayBrush();
                gradient = null;
                break;
            case CalendarCell.DayState.AnotherMonthWeek:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetOtherMonthDayBrush();
                gradient = null;
                break;
            case CalendarCell.DayState.WeekEnd:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetWeekendDayBrush();
                gradient = null;
                break;
            case CalendarCell.DayState.ThisMonthToday:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetTodayBrush();
                gradient = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetTodayGradient();
                break;
            case CalendarCell.DayState.ThisMonthSelected:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetMarkedDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetSelectedBrush();
                gradient = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetSelectedGradient();
                break;
            case CalendarCell.DayState.ThisMonthDay:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetMarkedDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetMarkedDayBrush();
                gradient = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetMarkedDayGradient();
                break;
            case CalendarCell.DayState.ThisMonthCurrent:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetMarkedDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetCurrentDayBrush();
                gradient = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetCurrentDayGradient();
                break;
            case CalendarCell.DayState.ThisMonthSelectedCurrent:
                font = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetMarkedDayFont();
                brush = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetSelectedTodayBrush();
                gradient = DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetSelectedTodayGradient();
                break;
        }

        if (gradient != null)
        {
            GraphicsExtensions.FillGradientWithSettings(graphics, wDay.Bounds, gradient);
        }

        graphics.DrawString(wDay.Text, font, brush, wDay.Bounds, m_StrinbFormat);
    }

    private void MouseDoubleClickCall(object sender, MouseEventArgs e)
    {
        for (int i = 0; i < WonderDays.Count; i++)
        {
            if (WonderDays[i].Bounds.Contains(e.X, e.Y))
            {
                NotifyDayChosen(i);
                return;
            }
        }
    }

    private void MouseClickCall(object sender, MouseEventArgs e)
    {
        MouseDownCall(sender, e);
    }

    private void MouseDownCall(object sender, MouseEventArgs e)
    {
        for (int i = 0; i < WonderDays.Count; i++)
        {
            if (WonderDays[i].Bounds.Contains(e.X, e.Y))
            {
                MouseMoveCall(i);
                return;
            }
        }
    }

    private void MouseUpCall(object sender, MouseEventArgs e)
    {
        NotifyDayChosen(MonthSelectedPosition);
    }

    public void LayoutGrid()
    {
        if (LayoutValid)
            return;

        lineHorizontalRectangles.Clear();
        lineVerticalRectangles.Clear();

        int tmpBindingHeight = boundsHeight / m_RowCount;
        for (int i = 1; i < m_RowCount; i++)
        {
            lineHorizontalRectangles.Add(new Rectangle(boundsLeft, (boundsTop) + (tmpBindingHeight * i), boundsWidth, DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetLineWidth()));
        }

        int tmpBindingWidth = boundsWidth / m_ColumnCount;
        for (int i = 1; i < m_ColumnCount; i++)
        {
            lineVerticalRectangles.Add(new Rectangle((boundsLeft) + (tmpBindingWidth * i), boundsTop, DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetLineWidth(), boundsHeight));
        }

        BuildCells();

        LayoutValid = true;
    }

    public void BuildCells()
    {
        if (lineHorizontalRectangles.Count == 0)
            return;

        WonderDays.Clear();

        int topStart, topHeight;
        int leftStart, leftWidth;

        if (!DisplayManager.Settings.NeedsTextReversal())
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    topStart = ((i != 0) ? lineHorizontalRectangles[i - 1].Top + DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetLineWidth() : boundsTop);
                    leftStart = ((j != 0) ? lineVerticalRectangles[j - 1].Left + DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetLineWidth() : boundsLeft);
                    leftWidth = ((j != 6) ? lineVerticalRectangles[j].Left - leftStart : (boundsWidth + boundsLeft) - leftStart);
                    topHeight = ((i != 5) ? lineHorizontalRectangles[i].Top - topStart : (boundsHeight + boundsTop) - topStart);

                    WonderDays.Add(new CalendarCell { Bounds = new Rectangle(leftStart, topStart, leftWidth, topHeight) });
                }
            }
        }
        else
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    topStart = ((i != 0) ? lineHorizontalRectangles[i - 1].Top + DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetLineWidth() : boundsTop);
                    leftStart = ((j != 6) ? lineVerticalRectangles[6 - j - 1].Left + DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetLineWidth() : boundsLeft);
                    leftWidth = ((j != 0) ? lineVerticalRectangles[6 - j].Left : (boundsWidth + boundsLeft)) - leftStart;
                    topHeight = ((i != 5) ? lineHorizontalRectangles[i].Top - topStart : (boundsHeight + boundsTop) - topStart);

                    WonderDays.Add(new CalendarCell { Bounds = new Rectangle(leftStart, topStart, leftWidth, topHeight) });
                }
            }
        }

        int fixday = CalendarState.FirstWeekdayOffset - (int)DisplayManager.Settings.GetActiveDates().GetFirstDay();

        if (fixday <= 0)
            fixday += 7;

        int pos = 0;
        MonthSelectedPosition = 0;
        MonthCurrentPosition = -1;
        for (int i = fixday - 1; i >= 0; i--)
        {
            WonderDays[pos].Text = (CalendarState.PreviousMonthDays - i).ToString();
            WonderDays[pos].State = CalendarCell.DayState.AnotherMonthWeek;
            WonderDays[pos].Day = CalendarState.PreviousMonthDays - i;
            WonderDays[pos].Month = CalendarState.PreviousMonth;
            WonderDays[pos].Year = CalendarState.PreviousYear;
            pos++;
        }

        for (int i = 1; i <= CalendarState.DaysInMonth; i++)
        {
            WonderDays[pos].Text = i.ToString();
            WonderDays[pos].State = CalendarCell.DayState.ThisMonthWeek;
            WonderDays[pos].Day = i;
            WonderDays[pos].Month = CalendarState.SelectedMonth;
            WonderDays[pos].Year = CalendarState.SelectedYear;
            pos++;
        }

        int dayCount = 1;
        while (true)
        {
            WonderDays[pos].Text = dayCount.ToString();
            WonderDays[pos].State = CalendarCell.DayState.AnotherMonthWeek;
            WonderDays[pos].Day = dayCount;
            WonderDays[pos].Month = CalendarState.NextMonth;
            WonderDays[pos].Year = CalendarState.NextYear;
            pos++;
            if (pos >= 42)
                break;
            dayCount++;
        }

        for (int i = 0; i < WonderDays.Count; i++)
        {
            if (CalendarState.SelectedDay == WonderDays[i].Day && CalendarState.SelectedMonth == WonderDays[i].Month && CalendarState.SelectedYear == WonderDays[i].Year)
            {
                MonthSelectedPosition = i;
                WonderDays[i].State = CalendarCell.DayState.ThisMonthSelected;
            }
            if (CalendarState.TodayDay == WonderDays[i].Day && CalendarState.TodayMonth == WonderDays[i].Month && CalendarState.TodayYear == WonderDays[i].Year)
            {
                MonthCurrentPosition = i;
                WonderDays[i].State = CalendarCell.DayState.ThisMonthToday;
            }
        }

        if (MonthSelectedPosition == MonthCurrentPosition)
        {
            WonderDays[MonthCurrentPosition].State = CalendarCell.DayState.ThisMonthSelectedCurrent;
        }

        if (DisplayManager.Settings.NeedsDigitConversion())
        {
            WonderDays.ForEach(wDayFix);
        }

        int groupWidth = boundsWidth / m_ColumnCount;

        weekendRectangles.Clear();
        for (int i = 0; i < CalendarState.WeekendDays.Count; i++)
        {
            int column = DisplayManager.Settings.NeedsTextReversal() ? m_ColumnCount - 1 - CalendarState.WeekendDays[i] : CalendarState.WeekendDays[i];
            weekendRectangles.Add(new Rectangle(boundsLeft + (groupWidth * column), boundsTop, groupWidth + ((column == m_ColumnCount - 1) ? DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetLineWidth() * 2 : 0), boundsHeight));
        }
    }

    private void NotifyDayChosen(int i)
    {
        GetHost().OnCommand(55, WonderDays[i]);
    }

    private void MouseMoveCall(int i)
    {
        if (i == MonthSelectedPosition)
        {
            return;
        }

        WonderDays[MonthSelectedPosition].IsSelected = false;
        WonderDays[i].IsSelected = true;

        Graphics graphics = GetHost().GetItemView().BufferGraphics;
        if (!CalendarState.WeekendDays.Contains(MonthSelectedPosition % m_ColumnCount))
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().GetPalette().GetBackgroundBrush(), WonderDays[MonthSelectedPosition].Bounds);
        }
        else
        {
            GraphicsExtensions.FillGradientWithSettings(graphics, WonderDays[MonthSelectedPosition].Bounds, DisplayManager.GetCurrentScreen().GetSkin().GetStyles().GetCalendarStyle().GetWeekendGradient());
        }
        DrawSelected(graphics, WonderDays[MonthSelectedPosition]);
        DrawSelected(graphics, WonderDays[i]);

        GetHost().GetItemView().PartialRedraw = true;
        GetHost().GetItemView().Invalidate(Rectangle.Union(WonderDays[i].Bounds, WonderDays[MonthSelectedPosition].Bounds));
        GetHost().GetItemView().PartialRedraw = false;

        MonthSelectedPosition = i;
    }

    private static void wDayFix(CalendarCell wDay)
    {
        wDay.Text = DateFormatter.ToLocalDigits(wDay.Text);
    }
}
