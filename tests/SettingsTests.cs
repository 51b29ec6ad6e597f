using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The settings page, driven with the commands its rows send, the settings file and the language switch.
/// Each test works on a fresh SettingsBundle; afterwards the program's settings, English, the date and the
/// shown page come back and the settings file is deleted.
/// </summary>
public class SettingsTests : IDisposable
{
    private readonly SettingsBundle settings = DisplayManager.Settings;
    private readonly DateTime date = CalendarState.CurrentDate;
    private readonly string settingsFile = AssetCache.GetAppDirectory() + StringTable.Get(196017580);
    private readonly SettingsPage page = (SettingsPage)TheProgram.Form.GetPages()[1];

    public SettingsTests()
    {
        DisplayManager.Settings = new SettingsBundle();
    }

    public void Dispose()
    {
        page.OnCommand(61, SettingsBundle.Language.English);
        File.Delete(settingsFile);
        DisplayManager.Settings = settings;
        CalendarState.ApplyCalendarType();
        CalendarState.SetDate(date);
        PanelManager.RefreshAll();
        TheProgram.Form.SelectPage(0);
    }

    private static object[] Values(SettingsBundle bundle)
    {
        SettingsBundle.LocationSettings location = bundle.GetLocation();
        SettingsBundle.DateSettingsGroup dates = bundle.GetDates();
        return new object[] { bundle.GetGeneral().GetLanguage(), location.GetCountry(), location.GetProvince(), location.GetCity(), location.GetLatitude(), location.GetLongitude(), dates.GetExtended().GetOffset() }
            .Concat(new[] { dates.GetPrimary(), dates.GetSecondary(), dates.GetExtended() }
                .SelectMany(week => new object[] { week.GetLabel(), week.GetSystem(), week.GetFirstDay(), week.GetWeekendDay(), week.GetFormat() }))
            .ToArray();
    }

    [Fact]
    public void ChoosingPersianSwitchesTheTextsOfTheMonthViewAndThePage()
    {
        page.OnCommand(61, SettingsBundle.Language.Persian);

        OptionBar bar = TheProgram.FieldOfType<OptionBar>(TheProgram.MonthPage);
        Assert.True(DisplayManager.Config.GetInfo().IsRightToLeft());
        Assert.Equal(DisplayManager.Config.GetDates().GetPersian(), bar.HeaderText);
        Assert.NotEqual(new ConfigData().GetDates().GetPersian(), bar.HeaderText);
        CalendarHeader languageRow = (CalendarHeader)TheProgram.Field<VerticalScrollPanel2>(page, "panel").GetItems()[0];
        Assert.Equal(DisplayManager.Config.GetPages().GetSettings().GetPersian(), languageRow.GetSecondaryText());
        Assert.True(File.Exists(settingsFile));
    }

    [Fact]
    public void TappingAFirstDayMovesTheGridsFirstColumn()
    {
        CalendarState.SetDate(new DateTime(2024, 3, 24)); // 1 Farvardin 1403 is a Wednesday
        page.OnCommand(60, 2);                       // opens "first day of week"
        PanelManager.ShowSettingsPage();
        TheProgram.Form.Refresh();

        PanelItem monday = TheProgram.Field<VerticalScrollPanel2>(page, "panel").GetItems().OfType<PanelItem>().ElementAt(1);
        var tap = new MouseEventArgs(MouseButtons.Left, 1, monday.Left + monday.Width / 2, monday.Top + monday.Height / 2, 0);
        page.GetLayoutNode().HandleMouseDown(tap);
        page.GetLayoutNode().HandleMouseUp(tap);

        Assert.Equal(DayOfWeek.Monday, DisplayManager.Settings.GetActiveDates().GetFirstDay());
        Assert.Equal(new[] { 28, 29, 1, 2 }, TheProgram.MonthCells().Take(4).Select(cell => cell.Day));
        Assert.Equal(DisplayManager.Config.GetDates().GetWeekdays().GetShortNames().GetName(1), CalendarState.WeekdayShortNames[0]);
        Assert.Equal(new[] { 5 }, CalendarState.WeekendDays); // Saturday, counted from Monday
        Assert.Equal(-1, page.GetSelectedIndex());
    }

    [Fact]
    public void ChoosingHijriAndAnOffsetShiftTheShownDay()
    {
        CalendarState.SetDate(new DateTime(2024, 3, 24));
        page.OnCommand(62, SettingsBundle.ViewMode.Strict);
        Assert.Equal(DisplayManager.Config.GetDates().GetHijri(), CalendarState.CalendarName);
        int day = CalendarState.SelectedDay;

        page.OnCommand(67, 1);
        Assert.Equal(day + 1, CalendarState.SelectedDay);
    }

    [Fact]
    public void TheSettingsFileIsReadBackWithEveryValueButTheViewModeWhileUnregistered()
    {
        SettingsBundle saved = DisplayManager.Settings;
        saved.GetGeneral().SetLanguage(SettingsBundle.Language.Arabic);
        saved.GetGeneral().SetViewMode(SettingsBundle.ViewMode.Strict);
        saved.GetLocation().SetCountry("Iran");
        saved.GetLocation().SetProvince("Tehran Province");
        saved.GetLocation().SetCity("Tehran");
        saved.GetLocation().SetLatitude(35.6892);
        saved.GetLocation().SetLongitude(51.389);
        saved.GetDates().GetPrimary().SetFirstDay(DayOfWeek.Saturday);
        saved.GetDates().GetPrimary().SetWeekendDay(DayOfWeek.Friday);
        saved.GetDates().GetPrimary().SetFormat(SettingsBundle.CalendarFormat.Strict);
        saved.GetDates().GetSecondary().SetFirstDay(DayOfWeek.Monday);
        saved.GetDates().GetSecondary().SetSystem(SettingsBundle.CalendarSystem.Strict);
        saved.GetDates().GetExtended().SetWeekendDay(DayOfWeek.Thursday);
        saved.GetDates().GetExtended().SetOffset(-2);

        DisplayManager.SaveSettings();
        DisplayManager.LoadSettings();

        Assert.NotSame(saved, DisplayManager.Settings);
        Assert.Equal(Values(saved), Values(DisplayManager.Settings));
        Assert.Equal(SettingsBundle.ViewMode.None, DisplayManager.Settings.GetGeneral().GetViewMode());
    }

    [Fact]
    public void AnUnreadableSettingsFileLeavesTheDefaults()
    {
        File.WriteAllText(settingsFile, "not a settings file");
        DisplayManager.Settings.GetGeneral().SetLanguage(SettingsBundle.Language.Arabic);

        DisplayManager.LoadSettings();

        Assert.Equal(Values(new SettingsBundle()), Values(DisplayManager.Settings));
    }
}
