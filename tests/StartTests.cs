using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program's window, built once as Program.Main builds it, with its pages.
/// </summary>
public static class TheProgram
{
    private static MainForm form;

    public static MainForm Form
    {
        get
        {
            if (form == null)
            {
                form = new MainForm();
                form.Show();
                form.Refresh();
            }
            return form;
        }
    }

    public static MainMenuPage MonthPage
    {
        get { return (MainMenuPage)Form.GetPages()[0]; }
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// The one private field of the given type.
    /// </summary>
    public static T FieldOfType<T>(object owner)
    {
        return (T)owner.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Single(field => field.FieldType == typeof(T)).GetValue(owner);
    }

    public static List<CalendarView.CalendarCell> MonthCells()
    {
        return FieldOfType<List<CalendarView.CalendarCell>>(FieldOfType<CalendarView>(MonthPage));
    }
}

public class StartTests
{
    [Fact]
    public void TheWindowOpensOnTheMonthView()
    {
        Assert.IsType<MainMenuPage>(TheProgram.Form.GetPages()[0]);
        Assert.NotNull(TheProgram.Form.BackBuffer);
        Assert.Contains(TheProgram.FieldOfType<CalendarView>(TheProgram.MonthPage), TheProgram.MonthPage.GetLayoutNode().GetItems());
    }

    [Fact]
    public void TheMonthGridHoldsTheSelectedMonth()
    {
        MainMenuPage page = TheProgram.MonthPage;
        CalendarState.SetDate(new DateTime(2024, 3, 24)); // 5 Farvardin 1403; 1 Farvardin is a Wednesday
        page.RefreshControls();

        List<CalendarView.CalendarCell> cells = TheProgram.MonthCells();
        Assert.Equal(42, cells.Count);
        Assert.Equal(new[] { 27, 28, 29, 1, 2 }, cells.Take(5).Select(cell => cell.Day));
        Assert.Equal(new[] { 12, 12, 12, 1, 1 }, cells.Take(5).Select(cell => cell.Month));
        Assert.Equal(31, cells[33].Day);
        Assert.Equal(1, cells[34].Day);
        Assert.Equal(2, cells[34].Month);
        Assert.Equal(CalendarView.CalendarCell.DayState.ThisMonthSelected, cells[7].State);
        Assert.Equal(new[] { "Persian", "Farvardin", "1403" }, new[] { CalendarState.CalendarName, CalendarState.MonthNameText, CalendarState.YearText });
    }

    [Fact]
    public void PreviousAndNextMoveOneMonthKeepingTheDayInTheMonth()
    {
        MainMenuPage page = TheProgram.MonthPage;
        CalendarState.SetDateParts(1403, 6, 31);

        page.OnCommand(51, null);
        Assert.Equal(new[] { 1403, 7, 30 }, new[] { CalendarState.SelectedYear, CalendarState.SelectedMonth, CalendarState.SelectedDay });
        Assert.Equal(new DateTime(2024, 10, 21), CalendarState.CurrentDate);

        page.OnCommand(50, null);
        page.OnCommand(50, null);
        Assert.Equal(new[] { 1403, 5, 30 }, new[] { CalendarState.SelectedYear, CalendarState.SelectedMonth, CalendarState.SelectedDay });

        CalendarState.SetDateParts(1403, 12, 30);
        page.OnCommand(51, null);
        Assert.Equal(new[] { 1404, 1, 30 }, new[] { CalendarState.SelectedYear, CalendarState.SelectedMonth, CalendarState.SelectedDay });
    }

    [Fact]
    public void TappingADaySelectsIt()
    {
        MainMenuPage page = TheProgram.MonthPage;
        CalendarState.SetDate(new DateTime(2024, 3, 25));
        page.RefreshControls();

        CalendarView.CalendarCell tenth = TheProgram.MonthCells().First(cell => cell.Month == 1 && cell.Day == 10);
        Point centre = new Point(tenth.Bounds.X + tenth.Bounds.Width / 2, tenth.Bounds.Y + tenth.Bounds.Height / 2);
        var tap = new MouseEventArgs(MouseButtons.Left, 1, centre.X, centre.Y, 0);
        page.GetLayoutNode().HandleMouseDown(tap);
        page.GetLayoutNode().HandleMouseUp(tap);

        Assert.Equal(new[] { 1403, 1, 10 }, new[] { CalendarState.SelectedYear, CalendarState.SelectedMonth, CalendarState.SelectedDay });
        Assert.Equal(new DateTime(2024, 3, 29), CalendarState.CurrentDate);
    }
}
