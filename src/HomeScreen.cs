using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// The day view: the selected day's header, the same day in the other two calendars, the moon at the
/// stored location and the sun sign.
/// </summary>
public sealed class HomeScreen : ControlHost
{
    private VerticalScrollPanel rows;

    public int CurrentSelection { get; set; }

    public HomeScreen(Control container, string name)
        : base(container, name)
    {
        UpdateLayout(true);
    }

    public override void OnCommand(int cmdId, object cmdData)
    {
        switch (cmdId)
        {
            case 9:
                HandleMenuResult((int)cmdData);
                break;
            case 50:
                ShowDay(CalendarState.CurrentDate.AddDays(DisplayManager.Config.GetInfo().IsRightToLeft() ? 1 : -1));
                break;
            case 51:
                ShowDay(CalendarState.CurrentDate.AddDays(DisplayManager.Config.GetInfo().IsRightToLeft() ? -1 : 1));
                break;
            case 52:
                ShowMainMenu();
                break;
            case 54:
                PanelManager.ShowMode(1);
                break;
            case 8:
                PanelManager.ShowMode((int)cmdData);
                break;
            case 10:
                UpdateLayout(false);
                break;
            case 53:
                PanelManager.ShowText(DisplayManager.Config.GetPages().GetHelp().GetText());
                break;
        }
    }

    private void ShowDay(DateTime date)
    {
        CalendarState.SetDate(date);
        UpdateLayout(false);
        GetItemView().Invalidate();
    }

    private void ShowMainMenu()
    {
        List<TextSettings> items = new List<TextSettings>();
        AddMenuItem(items, DisplayManager.Config.GetPages().GetMenu().GetToday(), DisplayManager.GetCurrentScreen().View.Texts.Today);
        AddMenuItem(items, DisplayManager.Config.GetPages().GetMenu().GetSettings(), DisplayManager.GetCurrentScreen().View.Texts.Records);
        AddMenuItem(items, DisplayManager.Config.GetPages().GetMenu().GetTimes(), DisplayManager.GetCurrentScreen().View.Texts.Reports);
        if (!DisplayManager.UseDefaults)
            AddMenuItem(items, DisplayManager.Config.GetPages().GetRegister().GetTitle(), DisplayManager.GetCurrentScreen().View.Texts.Settings);
        AddMenuItem(items, DisplayManager.Config.GetPages().GetMenu().GetExit(), DisplayManager.GetCurrentScreen().View.Texts.Exit);
        PanelManager.ShowList(DisplayManager.Config.GetPages().GetMenu().GetTitle(), items, 0, 9);
    }

    private static void AddMenuItem(List<TextSettings> items, string title, string icon)
    {
        TextSettings item = new TextSettings();
        item.SetTitle(title);
        item.SetSubtitle(icon);
        items.Add(item);
    }

    private void HandleMenuResult(int result)
    {
        if (!DisplayManager.UseDefaults)
        {
            if (result == 3)
            {
                PanelManager.ShowRegistrationDialog();
                return;
            }
            if (result == 4)
                result = 3;
        }
        switch (result)
        {
            case 0:
                ShowDay(DateTime.Now);
                break;
            case 1:
                PanelManager.ShowSettingsPage();
                break;
            case 2:
                PanelManager.ShowTimesPage();
                break;
            case 3:
                Application.Exit();
                break;
        }
    }

    /// <summary>
    /// Rebuilds the rows; with force, first rebuilds the page's controls for the current screen layout.
    /// </summary>
    public void UpdateLayout(bool force)
    {
        if (force || rows == null)
        {
            GetLayoutNode().Width = DisplayManager.GetCurrentScreen().Palette.ScreenWidth;
            GetLayoutNode().Height = DisplayManager.GetCurrentScreen().Palette.ScreenHeight;
            GetLayoutNode().GetItems().Clear();

            System.Drawing.Rectangle content = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize;
            DateHeader header = new DateHeader();
            header.Top = content.Top;
            rows = new VerticalScrollPanel();
            rows.Left = content.Left;
            rows.Top = header.Top + header.Height;
            rows.Width = content.Width;
            rows.Height = content.Bottom - rows.Top;
            ChoiceItem buttons = new ChoiceItem(DisplayManager.GetCurrentScreen().View.Menu.Buttons.Labels, new int[5] { 50, 52, 54, 53, 51 });
            buttons.Expanded = false;

            AddItem(new SoftKeyBar());
            AddItem(header);
            AddItem(rows);
            AddItem(buttons);
        }
        BuildMenu(CurrentSelection);
        ShowAllItems();
    }

    /// <summary>
    /// Fills the rows for the selected day; the selection is the row scrolled into view.
    /// </summary>
    public void BuildMenu(int selection)
    {
        CurrentSelection = selection;
        DateTime date = CalendarState.CurrentDate;
        DateTexts dates = DisplayManager.Config.GetDates();
        AstroTexts astro = DisplayManager.Config.GetAstro();
        SettingsBundle.ViewMode shown = DisplayManager.Settings.GetGeneral().GetViewMode();
        string moonIcon = StringTable.Get(196014748);

        rows.GetItems().Clear();
        if (shown != SettingsBundle.ViewMode.None)
        {
            PersianDate persian = PersianCalendar.FromDateTime(date);
            AddDateRow(persian.GetDay(), dates.GetMonths().GetPersian().GetName(persian.GetMonth()), persian.GetYear(), dates.GetPersian());
        }
        if (shown != SettingsBundle.ViewMode.Convenient)
            AddDateRow(date.Day, dates.GetMonths().GetGregorian().GetName(date.Month), date.Year, dates.GetGregorian());
        if (shown != SettingsBundle.ViewMode.Strict)
        {
            LunarCalendar hijri = new LunarCalendar();
            AddDateRow(hijri.GetDayOfMonth(date), dates.GetMonths().GetHijri().GetName(hijri.GetMonth(date)), hijri.GetYear(date), dates.GetHijri());
        }

        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        DateRange moon = new AstronomicalCalculator().CalculateRiseSetTimes(date, new GeoLocation(location.GetLatitude(), location.GetLongitude()));
        MoonPhaseTexts phases = astro.GetMoonPhases();
        string[] phaseNames = { phases.GetNewMoon(), phases.GetWaxingCrescent(), phases.GetFirstQuarter(), phases.GetWaxingGibbous(), phases.GetFullMoon(), phases.GetWaningGibbous(), phases.GetLastQuarter(), phases.GetWaningCrescent() };
        AddRow(phaseNames[(int)moon.Phase], astro.GetMoonPhase(), moonIcon);
        AddRow(DisplayManager.LocalizeText(moon.Age.ToString("0.0", CultureInfo.InvariantCulture)), astro.GetMoonAge(), moonIcon);
        AddRow(DisplayManager.LocalizeText(moon.Illumination + "%"), astro.GetIllumination(), moonIcon);
        AddRow(FormatTime(moon.LowerBound), astro.GetMoonrise(), moonIcon);
        AddRow(FormatTime(moon.UpperBound), astro.GetMoonset(), moonIcon);

        ZodiacTexts signs = astro.GetZodiacSigns();
        string[] signNames = { signs.GetUnknown(), signs.GetAries(), signs.GetTaurus(), signs.GetGemini(), signs.GetCancer(), signs.GetLeo(), signs.GetVirgo(), signs.GetLibra(), signs.GetScorpio(), signs.GetSagittarius(), signs.GetCapricorn(), signs.GetAquarius(), signs.GetPisces() };
        AddRow(signNames[(int)new SolarCalculator().GetZodiacSign(date)], astro.GetSunSign(), StringTable.Get(196014667));

        if (selection < rows.GetItems().Count)
            rows.ScrollIntoView(rows.GetItems()[selection]);
        rows.Dirty = true;
    }

    private void AddRow(string text, string label, string icon)
    {
        rows.AddItem(PanelManager.CreateItem(rows.GetItems().Count, text, label, icon));
    }

    /// <summary>
    /// A date of another calendar: day and month, under the calendar's name and the year.
    /// </summary>
    private void AddDateRow(int day, string month, int year, string calendarName)
    {
        AddRow(DisplayManager.FormatNumber(day) + " " + month, calendarName + " " + DisplayManager.FormatNumber(year), StringTable.Get(196015015));
    }

    /// <summary>
    /// The time of a moonrise or moonset, or the text saying there is none that day.
    /// </summary>
    private static string FormatTime(DateBound bound)
    {
        if (!bound.IsValid)
            return bound.Message;
        return DisplayManager.LocalizeLabel(bound.Time.ToString(StringTable.Get(196018058), CultureInfo.InvariantCulture));
    }
}
