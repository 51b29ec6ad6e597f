using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MenuTests
{
    private static void Tap(ControlBase target, Point point)
    {
        var tap = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
        target.HandleMouseDown(tap);
        target.HandleMouseUp(tap);
    }

    private static Point Centre(Rectangle rect)
    {
        return new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
    }

    /// <summary>
    /// Runs the window's timers (the menu's animations) until done, for at most 5 s.
    /// </summary>
    private static void RunUntil(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Leaves the window on the month view with the date it had.
    /// </summary>
    private static void BackToTheMonthView(DateTime date)
    {
        CalendarState.SetDate(date);
        if (!(TheProgram.Form.GetPages()[0] is MainMenuPage))
            PanelManager.SetMode(PanelManager.NavigationTarget.Menu);
    }

    [Fact]
    public void TheMenuSlidesInWithItsRowsAndTodayTakesTheMonthViewToToday()
    {
        DateTime date = CalendarState.CurrentDate;
        try
        {
            MainMenuPage page = TheProgram.MonthPage;
            CalendarState.SetDate(new DateTime(2024, 3, 20));
            page.RefreshControls();

            page.OnCommand(52, null);
            SelectionList menu = (SelectionList)TheProgram.Form.GetActiveDialog();
            Assert.Equal(new[] { "Today", "Settings", "Times", "Register", "Exit" }, menu.GetItems().Select(item => item.GetTitle()));
            Assert.Equal(TheProgram.Form.Height, menu.Top);
            RunUntil(() => !menu.IsDarkened());
            Assert.Equal(TheProgram.Form.Height - menu.Height, menu.Top);

            Tap(menu, Centre(TheProgram.Field<List<Rectangle>>(menu, "itemBounds")[0]));
            RunUntil(() => TheProgram.Form.GetActiveDialog() == null);
            Assert.Null(TheProgram.Form.GetActiveDialog());
            Assert.Equal(DateTime.Today, CalendarState.CurrentDate);
            Assert.Same(page, TheProgram.MonthPage);
        }
        finally
        {
            TheProgram.Form.CloseActiveDialog();
            CalendarState.SetDate(date);
        }
    }

    [Fact]
    public void HelpShowsTheHelpTextAndATapClosesIt()
    {
        TheProgram.MonthPage.OnCommand(53, null);
        TextPageCommand help = Assert.IsType<TextPageCommand>(TheProgram.Form.GetActiveDialog());
        Assert.Equal(DisplayManager.Config.GetPages().GetHelp().GetText(), TheProgram.Field<string>(help, "text"));

        Tap(help, new Point(10, 10));
        Assert.Null(TheProgram.Form.GetActiveDialog());

        MainMenuPage month = TheProgram.MonthPage;
        OptionBar bar = TheProgram.FieldOfType<OptionBar>(month);
        Point centre = Centre(bar.GetBounds());
        month.GetLayoutNode().HandleMouseDown(new MouseEventArgs(MouseButtons.Left, 1, centre.X, centre.Y, 0));
        month.GetLayoutNode().HandleMouseMove(new MouseEventArgs(MouseButtons.Left, 0, centre.X, bar.Top + bar.Height + 20, 0));
        Assert.Null(TheProgram.Form.GetActiveDialog()); // a press dragged off the bar opens nothing
    }

    [Fact]
    public void TheSheetBarOpensTheYearViewWhoseCommandsMoveTheYearAndPickAMonth()
    {
        DateTime date = CalendarState.CurrentDate;
        try
        {
            CalendarState.SetDateParts(1403, 5, 10);
            MainMenuPage month = TheProgram.MonthPage;
            SoftKeyBar sheets = TheProgram.FieldOfType<SoftKeyBar>(month);
            Tap(month.GetLayoutNode(), new Point(sheets.Left + 5, sheets.Top + 5));
            CalendarPanel year = Assert.IsType<CalendarPanel>(TheProgram.Form.GetPages()[0]);

            year.OnCommand(51, null);
            Assert.Equal(1404, CalendarState.SelectedYear);
            year.OnCommand(50, null);
            year.OnCommand(3, 0);
            Assert.Equal(new[] { 1401, 5, 10 }, new[] { CalendarState.SelectedYear, CalendarState.SelectedMonth, CalendarState.SelectedDay });

            MonthCalendarGrid grid = TheProgram.Field<MonthCalendarGrid>(year, "monthGrid");
            grid.BuildLayout();
            Point august = Centre(TheProgram.Field<List<Rectangle>>(grid, "cells")[7]);
            Tap(year.GetLayoutNode(), august);
            Assert.Equal(8, CalendarState.SelectedMonth);
            Assert.Same(year, TheProgram.Form.GetPages()[0]);
            Tap(year.GetLayoutNode(), august);
            Assert.IsType<MainMenuPage>(TheProgram.Form.GetPages()[0]);
        }
        finally
        {
            BackToTheMonthView(date);
        }
    }

    private static string[] Rows(HomeScreen day)
    {
        return TheProgram.Field<VerticalScrollPanel>(day, "rows").GetItems().Cast<TitleCell>()
            .Select(row => row.GetPrimaryText() + "|" + row.GetSecondaryText()).ToArray();
    }

    [Fact]
    public void TheDayViewShowsTheOtherCalendarsAndTheMoonOfTheDay()
    {
        DateTime date = CalendarState.CurrentDate;
        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        double latitude = location.GetLatitude(), longitude = location.GetLongitude();
        try
        {
            location.SetLatitude(35.6892);
            location.SetLongitude(51.3890);
            CalendarState.SetDate(new DateTime(2024, 3, 20)); // 1 Farvardin 1403, 11 Ramadan 1445 in LunarCalendar, ten days after the new moon
            TheProgram.MonthPage.OnCommand(54, null);
            HomeScreen day = Assert.IsType<HomeScreen>(TheProgram.Form.GetPages()[0]);
            Assert.Equal(new[] { "20 March|Gregorian 2024", "11 Ramadan|Hijri 1445", "Waxing gibbous|Moon phase" }, Rows(day).Take(3));

            day.OnCommand(51, null);
            Assert.Equal("21 March|Gregorian 2024", Rows(day)[0]);

            DisplayManager.Settings.GetGeneral().SetViewMode(SettingsBundle.ViewMode.Convenient);
            CalendarState.ApplyCalendarType();
            day.OnCommand(10, null);
            Assert.Equal(new[] { "2 Farvardin|Persian 1403", "12 Ramadan|Hijri 1445" }, Rows(day).Take(2));

            Tap(day.GetLayoutNode(), Centre(day.GetLayoutNode().GetItems().OfType<DateHeader>().Single().GetBounds()));
            Assert.IsType<MainMenuPage>(TheProgram.Form.GetPages()[0]);
        }
        finally
        {
            DisplayManager.Settings.GetGeneral().SetViewMode(SettingsBundle.ViewMode.None);
            CalendarState.ApplyCalendarType();
            location.SetLatitude(latitude);
            location.SetLongitude(longitude);
            BackToTheMonthView(date);
        }
    }
}
