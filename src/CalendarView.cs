/*
 * Draws a month calendar as a 6-by-7 grid and turns taps into day choices. OnPaint calls
 * LayoutGrid, which rebuilds the separator lines and, through BuildCells, 42 CalendarCell objects
 * only while LayoutValid is false. From CalendarState the cells take the end of the previous
 * month, all of the selected month and the start of the next. Mouse-down selects the hit cell and
 * repaints just the old and new cells into the host's buffer. Mouse-up and double-click hand a
 * cell to the host's OnCommand.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

public sealed partial class CalendarView : ControlBase
{
    private StringFormat m_StringFormat;

    private int m_ColumnCount = 7;
    private int m_RowCount = 6;
    private int m_CellPadding = 12;
    private List<Rectangle> groupRectangles = new List<Rectangle>();
    private List<Rectangle> lineHorizontalRectangles = new List<Rectangle>();
    private List<Rectangle> lineVerticalRectangles = new List<Rectangle>();
    private List<Rectangle> weekendRectangles = new List<Rectangle>();
    /// <summary>
    /// Row-major list of 42 cells. With text reversal, index 0 of each row sits at the right edge.
    /// </summary>
    private List<CalendarCell> dayCells = new List<CalendarCell>();
    private int todayPosition = -1;
    /// <summary>
    /// Index into dayCells of the selected cell. SelectCell and OnMouseUp use it as an index, so it
    /// must be valid once BuildCells has run.
    /// </summary>
    private int selectedPosition = -1;

    public CalendarView()
    {
        AddMouseClick(OnMouseClick);
        AddDoubleClick(OnMouseDoubleClick);
        AddMouseDown(OnMouseDown);
        AddMouseUp(OnMouseUp);

        // Bounds are copied from the current screen's SelectEvent layout once, at construction.
        boundsTop = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Ypos;
        boundsLeft = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Xpos;
        boundsWidth = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Width;
        boundsHeight = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Height;

        m_StringFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
    }

    /// <summary>
    /// A disabled control paints nothing, not even its background.
    /// </summary>
    protected override void OnPaint(Graphics graphics)
    {
        if (!Enabled)
            return;

        LayoutGrid();

        // Later fills paint over earlier ones: background, weekend shading, vertical lines,
        // horizontal lines in the selected border brush, then the cells.
        GraphicsExtensions.FillGradientWithSettings(graphics, GetBounds(), DisplayManager.GetCurrentScreen().View.Menu.Style.WhiteGradient);

        foreach (Rectangle weekend in weekendRectangles)
        {
            GraphicsExtensions.FillGradientWithSettings(graphics, weekend, DisplayManager.GetCurrentScreen().View.Menu.Style.LightGradient);
        }

        foreach (Rectangle line in lineVerticalRectangles)
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.Menu.Style.BorderBrush, line);
        }

        foreach (Rectangle line in lineHorizontalRectangles)
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.Menu.Style.SelectedBorderBrush, line);
        }

        foreach (CalendarCell cell in dayCells)
        {
            DrawCell(graphics, cell);
        }

        Dirty = false;
    }

    /// <summary>
    /// Picks a font, a brush and an optional background gradient from the cell's state. Plain
    /// states draw only text over whatever lies beneath, so the background must be painted first.
    /// </summary>
    private void DrawCell(Graphics graphics, CalendarCell cell)
    {
        Font font = null;
        Brush brush = null;
        ColorGradient gradient = null;

        switch (cell.State)
        {
            case CalendarCell.DayState.ThisMonthWeek:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.TextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.WhiteTextBrush;
                gradient = null;
                break;
            case CalendarCell.DayState.AnotherMonthWeek:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.TextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.DisabledTextBrush;
                gradient = null;
                break;
            case CalendarCell.DayState.WeekEnd:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.TextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.LightTextBrush;
                gradient = null;
                break;
            case CalendarCell.DayState.ThisMonthToday:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.TextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.GreenTextBrush;
                gradient = DisplayManager.GetCurrentScreen().View.Menu.Style.GreenGradient;
                break;
            case CalendarCell.DayState.ThisMonthSelected:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.BoldTextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.OrangeTextBrush;
                gradient = DisplayManager.GetCurrentScreen().View.Menu.Style.OrangeGradient;
                break;
            case CalendarCell.DayState.ThisMonthDay:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.BoldTextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.BlueTextBrush;
                gradient = DisplayManager.GetCurrentScreen().View.Menu.Style.BlueGradient;
                break;
            case CalendarCell.DayState.ThisMonthCurrent:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.BoldTextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.GreyTextBrush;
                gradient = DisplayManager.GetCurrentScreen().View.Menu.Style.GreyGradient;
                break;
            case CalendarCell.DayState.ThisMonthSelectedCurrent:
                font = DisplayManager.GetCurrentScreen().View.Menu.Style.BoldTextFont;
                brush = DisplayManager.GetCurrentScreen().View.Menu.Style.SilverTextBrush;
                gradient = DisplayManager.GetCurrentScreen().View.Menu.Style.SilverGradient;
                break;
        }

        if (gradient != null)
        {
            GraphicsExtensions.FillGradientWithSettings(graphics, cell.Bounds, gradient);
        }

        graphics.DrawString(cell.Text, font, brush, cell.Bounds, m_StringFormat);
    }

    /// <summary>
    /// Reports the hit cell directly. A double-click outside every cell does nothing.
    /// </summary>
    private void OnMouseDoubleClick(object sender, MouseEventArgs e)
    {
        for (int i = 0; i < dayCells.Count; i++)
        {
            if (dayCells[i].Bounds.Contains(e.X, e.Y))
            {
                NotifyDayChosen(i);
                return;
            }
        }
    }

    private void OnMouseClick(object sender, MouseEventArgs e)
    {
        OnMouseDown(sender, e);
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {
        for (int i = 0; i < dayCells.Count; i++)
        {
            if (dayCells[i].Bounds.Contains(e.X, e.Y))
            {
                SelectCell(i);
                return;
            }
        }
    }

    /// <summary>
    /// Release reports the currently selected cell wherever the pointer is, even when the press
    /// missed every cell.
    /// </summary>
    private void OnMouseUp(object sender, MouseEventArgs e)
    {
        NotifyDayChosen(selectedPosition);
    }

    /// <summary>
    /// Returns at once while LayoutValid is true, so a rebuild needs that flag cleared elsewhere.
    /// Lines are BorderSize thick.
    /// </summary>
    public void LayoutGrid()
    {
        if (LayoutValid)
            return;

        lineHorizontalRectangles.Clear();
        lineVerticalRectangles.Clear();

        // A height of 300 at top 0 gives rowHeight 50 and lines at y = 50, 100, 150, 200 and 250.
        // The last row takes any division remainder.
        int rowHeight = boundsHeight / m_RowCount;
        for (int i = 1; i < m_RowCount; i++)
        {
            lineHorizontalRectangles.Add(new Rectangle(boundsLeft, (boundsTop) + (rowHeight * i), boundsWidth, DisplayManager.GetCurrentScreen().View.Menu.Style.BorderSize));
        }

        // A width of 480 gives columnWidth 68 and lines at x = 68 to 408. The last column spans
        // from 408 plus the border to 480, absorbing the 4-pixel remainder.
        int columnWidth = boundsWidth / m_ColumnCount;
        for (int i = 1; i < m_ColumnCount; i++)
        {
            lineVerticalRectangles.Add(new Rectangle((boundsLeft) + (columnWidth * i), boundsTop, DisplayManager.GetCurrentScreen().View.Menu.Style.BorderSize, boundsHeight));
        }

        // BuildCells reads the lines just made, so it must follow them. LayoutValid is set only
        // after both steps finish.
        BuildCells();

        LayoutValid = true;
    }

    public void BuildCells()
    {
        // Without separator lines there is no geometry to read, so a call before LayoutGrid leaves
        // the cells unchanged.
        if (lineHorizontalRectangles.Count == 0)
            return;

        dayCells.Clear();

        int topStart, topHeight;
        int leftStart, leftWidth;

        if (!DisplayManager.Settings.NeedsTextReversal())
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    topStart = ((i != 0) ? lineHorizontalRectangles[i - 1].Top + DisplayManager.GetCurrentScreen().View.Menu.Style.BorderSize : boundsTop);
                    leftStart = ((j != 0) ? lineVerticalRectangles[j - 1].Left + DisplayManager.GetCurrentScreen().View.Menu.Style.BorderSize : boundsLeft);
                    // Each cell starts just past the previous line's border and ends at the next
                    // line's left edge. Cells on the outer edges use the control bounds instead.
                    leftWidth = ((j != 6) ? lineVerticalRectangles[j].Left - leftStart : (boundsWidth + boundsLeft) - leftStart);
                    topHeight = ((i != 5) ? lineHorizontalRectangles[i].Top - topStart : (boundsHeight + boundsTop) - topStart);

                    dayCells.Add(new CalendarCell { Bounds = new Rectangle(leftStart, topStart, leftWidth, topHeight) });
                }
            }
        }
        else
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    topStart = ((i != 0) ? lineHorizontalRectangles[i - 1].Top + DisplayManager.GetCurrentScreen().View.Menu.Style.BorderSize : boundsTop);
                    // In the reversed layout, column j reads the lines from the right, so j = 0 is
                    // the rightmost cell and j = 6 starts at boundsLeft. Days then run right to
                    // left.
                    leftStart = ((j != 6) ? lineVerticalRectangles[6 - j - 1].Left + DisplayManager.GetCurrentScreen().View.Menu.Style.BorderSize : boundsLeft);
                    leftWidth = ((j != 0) ? lineVerticalRectangles[6 - j].Left : (boundsWidth + boundsLeft)) - leftStart;
                    topHeight = ((i != 5) ? lineHorizontalRectangles[i].Top - topStart : (boundsHeight + boundsTop) - topStart);

                    dayCells.Add(new CalendarCell { Bounds = new Rectangle(leftStart, topStart, leftWidth, topHeight) });
                }
            }
        }

        // Counts the previous-month cells before day 1. An offset of 3 with first weekday 1 gives
        // 2. An offset equal to the first weekday gives 0, which is raised to 7 so a full week of
        // the previous month leads.
        int leadingDays = CalendarState.FirstWeekdayOffset - (int)DisplayManager.Settings.GetActiveDates().GetFirstDay();

        if (leadingDays <= 0)
            leadingDays += 7;

        // If the selected date is not among the 42 cells, selection falls back to cell 0 without
        // marking it.
        int pos = 0;
        selectedPosition = 0;
        todayPosition = -1;
        // With 2 leading days and a 30-day previous month, cells 0 and 1 show 29 and 30.
        for (int i = leadingDays - 1; i >= 0; i--)
        {
            dayCells[pos].Text = (CalendarState.PreviousMonthDays - i).ToString();
            dayCells[pos].State = CalendarCell.DayState.AnotherMonthWeek;
            dayCells[pos].Day = CalendarState.PreviousMonthDays - i;
            dayCells[pos].Month = CalendarState.PreviousMonth;
            dayCells[pos].Year = CalendarState.PreviousYear;
            pos++;
        }

        for (int i = 1; i <= CalendarState.DaysInMonth; i++)
        {
            dayCells[pos].Text = i.ToString();
            dayCells[pos].State = CalendarCell.DayState.ThisMonthWeek;
            dayCells[pos].Day = i;
            dayCells[pos].Month = CalendarState.SelectedMonth;
            dayCells[pos].Year = CalendarState.SelectedYear;
            pos++;
        }

        // Next-month days, numbered from 1, fill every remaining cell up to 42.
        int dayCount = 1;
        while (true)
        {
            dayCells[pos].Text = dayCount.ToString();
            dayCells[pos].State = CalendarCell.DayState.AnotherMonthWeek;
            dayCells[pos].Day = dayCount;
            dayCells[pos].Month = CalendarState.NextMonth;
            dayCells[pos].Year = CalendarState.NextYear;
            pos++;
            if (pos >= 42)
                break;
            dayCount++;
        }

        // Selection and today marks override the fill states. When both match one cell, the today
        // check runs second and wins, and the step below merges the two.
        for (int i = 0; i < dayCells.Count; i++)
        {
            if (CalendarState.SelectedDay == dayCells[i].Day && CalendarState.SelectedMonth == dayCells[i].Month && CalendarState.SelectedYear == dayCells[i].Year)
            {
                selectedPosition = i;
                dayCells[i].State = CalendarCell.DayState.ThisMonthSelected;
            }
            if (CalendarState.TodayDay == dayCells[i].Day && CalendarState.TodayMonth == dayCells[i].Month && CalendarState.TodayYear == dayCells[i].Year)
            {
                todayPosition = i;
                dayCells[i].State = CalendarCell.DayState.ThisMonthToday;
            }
        }

        // todayPosition starts at -1 and selectedPosition at 0 or more, so equality means both
        // dates were found in the same cell.
        if (selectedPosition == todayPosition)
        {
            dayCells[todayPosition].State = CalendarCell.DayState.ThisMonthSelectedCurrent;
        }

        // Only Text is converted; Day stays numeric, so date matching is unaffected.
        if (DisplayManager.Settings.NeedsDigitConversion())
        {
            dayCells.ForEach(ConvertDigits);
        }

        // Weekend shading uses whole column slots measured from boundsLeft, and the rightmost
        // column is widened by two border widths.
        int groupWidth = boundsWidth / m_ColumnCount;

        weekendRectangles.Clear();
        for (int i = 0; i < CalendarState.WeekendDays.Count; i++)
        {
            // Weekend day indexes are column numbers. With text reversal they are mirrored, so
            // index 0 becomes column 6.
            int column = DisplayManager.Settings.NeedsTextReversal() ? m_ColumnCount - 1 - CalendarState.WeekendDays[i] : CalendarState.WeekendDays[i];
            weekendRectangles.Add(new Rectangle(boundsLeft + (groupWidth * column), boundsTop, groupWidth + ((column == m_ColumnCount - 1) ? DisplayManager.GetCurrentScreen().View.Menu.Style.BorderSize * 2 : 0), boundsHeight));
        }
    }

    /// <summary>
    /// Sends the cell at index i to the host as command 55, so i must be in range.
    /// </summary>
    private void NotifyDayChosen(int i)
    {
        GetHost().OnCommand(55, dayCells[i]);
    }

    private void SelectCell(int i)
    {
        if (i == selectedPosition)
        {
            return;
        }

        // The old mark is removed before the new one is set.
        dayCells[selectedPosition].IsSelected = false;
        dayCells[i].IsSelected = true;

        // Draws straight into the host view's back buffer instead of waiting for OnPaint. The old
        // cell's background is repainted first because DrawCell paints none for plain states.
        Graphics graphics = GetHost().GetItemView().BufferGraphics;
        if (!CalendarState.WeekendDays.Contains(selectedPosition % m_ColumnCount))
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().Palette.WhiteBrush, dayCells[selectedPosition].Bounds);
        }
        else
        {
            GraphicsExtensions.FillGradientWithSettings(graphics, dayCells[selectedPosition].Bounds, DisplayManager.GetCurrentScreen().View.Menu.Style.LightGradient);
        }
        DrawCell(graphics, dayCells[selectedPosition]);
        DrawCell(graphics, dayCells[i]);

        // Invalidate covers only the union of the two cell rectangles, and PartialRedraw is raised
        // just for this call.
        GetHost().GetItemView().PartialRedraw = true;
        GetHost().GetItemView().Invalidate(Rectangle.Union(dayCells[i].Bounds, dayCells[selectedPosition].Bounds));
        GetHost().GetItemView().PartialRedraw = false;

        // Updated last because the lines above still need the old index.
        selectedPosition = i;
    }

    private static void ConvertDigits(CalendarCell cell)
    {
        cell.Text = DateFormatter.ToLocalDigits(cell.Text);
    }
}
