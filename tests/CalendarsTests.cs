using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The month view in the three calendars, the languages and the screen layouts.
/// </summary>
public class CalendarsTests
{
    // shows the month of the date in the calendar of the view mode and returns the grid's cells
    private static List<CalendarView.CalendarCell> ShowMonth(SettingsBundle.ViewMode mode, DateTime date)
    {
        MainMenuPage page = TheProgram.MonthPage;
        DisplayManager.Settings.GetGeneral().SetViewMode(mode);
        CalendarState.ApplyCalendarType();
        CalendarState.SetDate(date);
        page.RefreshControls();
        return TheProgram.MonthCells();
    }

    private static void Restore()
    {
        DisplayManager.Settings.GetDates().GetExtended().SetOffset(0);
        ShowMonth(SettingsBundle.ViewMode.None, DateTime.Today);
    }

    // DisplayManager.ChangeLanguage is internal to the program
    private static void ChangeLanguage(SettingsBundle.Language language)
    {
        typeof(DisplayManager).GetMethod("ChangeLanguage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { language });
    }

    private static int[] Days(List<CalendarView.CalendarCell> cells, int from, int count)
    {
        return cells.Skip(from).Take(count).Select(cell => cell.Day).ToArray();
    }

    [Fact]
    public void March2024StartsOnFridayWith31Days()
    {
        try
        {
            List<CalendarView.CalendarCell> cells = ShowMonth(SettingsBundle.ViewMode.Convenient, new DateTime(2024, 3, 15));
            Assert.Equal(new[] { 25, 26, 27, 28, 29, 1 }, Days(cells, 0, 6));
            Assert.Equal(new[] { 31, 1 }, Days(cells, 35, 2));
            Assert.Equal(CalendarView.CalendarCell.DayState.ThisMonthSelected, cells[19].State);
            Assert.Equal(new[] { "Gregorian", "March", "2024" }, new[] { CalendarState.CalendarName, CalendarState.MonthNameText, CalendarState.YearText });
        }
        finally
        {
            Restore();
        }
    }

    [Fact]
    public void RamadanOf1445StartsOnSundayWith30DaysAndTheOffsetMovesIt()
    {
        try
        {
            List<CalendarView.CalendarCell> cells = ShowMonth(SettingsBundle.ViewMode.Strict, new DateTime(2024, 3, 10));
            Assert.Equal(new[] { 23, 29, 1 }, Days(cells, 0, 1).Concat(Days(cells, 6, 2)));
            Assert.Equal(new[] { 30, 1 }, Days(cells, 36, 2));
            Assert.Equal(new[] { "Hijri", "Ramadan", "1445" }, new[] { CalendarState.CalendarName, CalendarState.MonthNameText, CalendarState.YearText });

            DisplayManager.Settings.GetDates().GetExtended().SetOffset(1);
            CalendarState.RecalculateDate();
            Assert.Equal(new[] { 1445, 9, 2 }, new[] { CalendarState.SelectedYear, CalendarState.SelectedMonth, CalendarState.SelectedDay });
            CalendarState.SetDateParts(1445, 9, 1);
            Assert.Equal(new DateTime(2024, 3, 9), CalendarState.CurrentDate);
        }
        finally
        {
            Restore();
        }
    }

    [Fact]
    public void RelativeDayTextsCountFromToday()
    {
        try
        {
            CalendarState.SetDate(DateTime.Today.AddDays(-1));
            Assert.Equal("Yesterday", CalendarState.GetRelativeDayText());
            CalendarState.SetDate(DateTime.Today.AddDays(3));
            Assert.Equal("3 days later", CalendarState.GetRelativeDayText());
        }
        finally
        {
            Restore();
        }
    }

    [Fact]
    public void PersianShapesTheTextsWritesPersianDigitsAndMirrorsTheMonthView()
    {
        MainMenuPage page = TheProgram.MonthPage;
        try
        {
            ChangeLanguage(SettingsBundle.Language.Persian);
            List<CalendarView.CalendarCell> cells = ShowMonth(SettingsBundle.ViewMode.None, new DateTime(2024, 2, 20));
            OptionBar bar = TheProgram.FieldOfType<OptionBar>(page);
            TheProgram.Form.Refresh();
            Assert.True(TheProgram.Field<bool>(bar, "mIsRtlLayout"));

            Assert.Equal("\u202D\uFBFD\uFEB4\uFEE4\uFEB7", bar.HeaderText); // shamsi, shaped, in visual order
            Assert.Equal("\u202D\uFEAA\uFEE8\uFED4\uFEB3\uFE8D", bar.LeftText); // esfand
            Assert.Equal("\u06F1\u06F4\u06F0\u06F2", bar.RightText);
            Assert.Equal("\u06F1", cells[2].Text);
            Assert.True(cells[0].Bounds.Left > cells[6].Bounds.Left);
            List<Rectangle> weekend = TheProgram.Field<List<Rectangle>>(TheProgram.FieldOfType<CalendarView>(page), "weekendRectangles");
            Assert.Equal(cells[6].Bounds.Left, weekend[0].Left); // Saturday, the last column, is drawn leftmost
            CalendarState.SetDate(DateTime.Today.AddDays(3));
            Assert.Equal("\u202D\uFEAA\uFECC\uFE91 \uFEAF\uFEED\uFEAD \u06F3", CalendarState.GetRelativeDayText()); // "in 3 days", right to left
            CalendarState.SetDate(new DateTime(2024, 2, 20));

            page.OnCommand(50, null);
            Assert.Equal(new[] { 1403, 1 }, new[] { CalendarState.SelectedYear, CalendarState.SelectedMonth });
        }
        finally
        {
            ChangeLanguage(SettingsBundle.Language.English);
            Restore();
        }
    }

    [Fact]
    public void TurningTheScreenLaysThePagesOutForTheNewSize()
    {
        // as on the device when it turns: the screen takes the new size, then the window follows it
        MainForm form = TheProgram.Form;
        FieldInfo bounds = typeof(Screen).GetField("bounds", BindingFlags.NonPublic | BindingFlags.Instance);
        Rectangle screen = Screen.PrimaryScreen.Bounds;
        try
        {
            foreach (Size size in new[] { new Size(240, 320), new Size(320, 240), new Size(800, 480) })
            {
                bounds.SetValue(Screen.PrimaryScreen, new Rectangle(Point.Empty, size));
                form.Size = size;
                Assert.Equal(size.Width, DisplayManager.GetCurrentScreen().Palette.ScreenWidth);
                Assert.Equal(size.Height, DisplayManager.GetCurrentScreen().Palette.ScreenHeight);
                Rectangle last = TheProgram.MonthCells()[41].Bounds;
                Assert.InRange(size.Width - last.Right, 0, 7);
                Assert.InRange(last.Bottom, size.Height * 3 / 4, size.Height);
            }
            Assert.Equal(DisplayManager.LayoutKind.Desktop_Landscape_Iran_800x480, DisplayManager.CurrentLayout);
        }
        finally
        {
            bounds.SetValue(Screen.PrimaryScreen, screen);
            form.Size = screen.Size;
        }
    }
}
