using System;
using System.Windows.Forms;

/// <summary>
/// The settings page: the language, the shown calendar, the shown calendar's first day of the week, weekend day,
/// digits and text direction, the Hijri day offset and the location. A tap on a group opens its options (and
/// closes it again); a tap on an option applies it at once and saves the settings.
/// </summary>
public sealed class SettingsPage : ControlHost
{
    private const int GroupCommand = 60;
    private const int LanguageCommand = 61;
    private const int CalendarCommand = 62;
    private const int FirstDayCommand = 63;
    private const int WeekendCommand = 64;
    private const int DigitsCommand = 65;
    private const int DirectionCommand = 66;
    private const int OffsetCommand = 67;
    private const int LocationCommand = 68;
    private const int BackCommand = 69;

    private TintedBox header;
    private TextLabel2 title;
    private VerticalScrollPanel2 panel;
    private ChoiceItem buttons;
    private int selectedIndex = -1;

    public SettingsPage(Control container, string name)
        : base(container, name)
    {
        header = new TintedBox();
        title = new TextLabel2();
        title.SetAlignment(TextAlignment.Center);
        panel = new VerticalScrollPanel2();
        buttons = new ChoiceItem(new string[] { DisplayManager.GetCurrentScreen().View.Settings.Buttons.Labels[4] }, new int[] { BackCommand });
        AddItem(header);
        AddItem(title);
        AddItem(panel);
        AddItem(buttons);
        RefreshLayout(true);
    }

    public override void OnCommand(int index, object arg)
    {
        SettingsBundle.DateSettings dates = DisplayManager.Settings.GetActiveDates();
        switch (index)
        {
            case GroupCommand:
                BuildPageItems((int)arg == selectedIndex ? -1 : (int)arg);
                return;
            case LocationCommand:
                PanelManager.ShowLocationPage();
                return;
            case BackCommand:
                PanelManager.ShowCalendarPage();
                return;
            case LanguageCommand:
                DisplayManager.ChangeLanguage((SettingsBundle.Language)arg);
                break;
            case CalendarCommand:
                DisplayManager.Settings.GetGeneral().SetViewMode((SettingsBundle.ViewMode)arg);
                CalendarState.ApplyCalendarType();
                break;
            case FirstDayCommand:
                dates.SetFirstDay((DayOfWeek)arg);
                break;
            case WeekendCommand:
                dates.SetWeekendDay((DayOfWeek)arg);
                break;
            case DigitsCommand:
                dates.SetFormat((SettingsBundle.CalendarFormat)arg);
                break;
            case DirectionCommand:
                dates.SetSystem((SettingsBundle.CalendarSystem)arg);
                break;
            case OffsetCommand:
                DisplayManager.Settings.GetDates().GetExtended().SetOffset((int)arg);
                break;
            default:
                return;
        }
        selectedIndex = -1;
        DisplayManager.SaveSettings();
        CalendarState.RecalculateDate();
        PanelManager.RefreshAll();
        GetItemView().Invalidate();
    }

    public void RefreshLayout(bool force)
    {
        var common = DisplayManager.GetCurrentScreen().View.Common;
        if (force)
        {
            GetLayoutNode().Width = DisplayManager.GetCurrentScreen().Palette.ScreenWidth;
            GetLayoutNode().Height = DisplayManager.GetCurrentScreen().Palette.ScreenHeight;
            header.Left = common.Header.Xpos;
            header.Top = common.Header.Ypos;
            header.Width = common.Header.Width;
            header.Height = common.TitleBar.Ypos + common.TitleBar.Height - common.Header.Ypos;
            title.Left = common.TitleBar.Xpos;
            title.Width = common.TitleBar.Width;
            panel.Left = common.SelectEvent.Xpos;
            panel.Top = common.SelectEvent.Ypos;
            panel.Width = common.SelectEvent.Width;
            panel.Height = common.SelectEvent.Height;
            buttons.Left = common.ButtonBar.Xpos;
            buttons.Top = common.ButtonBar.Ypos;
            buttons.Width = common.ButtonBar.Width;
            buttons.Height = common.ButtonBar.Height;
            buttons.LayoutValid = false;
        }
        header.SetGradient(DisplayManager.GetCurrentScreen().Palette.ShadowGradient);
        title.SetFontFamily(LayoutBase.GetFontName());
        title.SetFontSize(common.TitleBar.TitleFont.SizeInPoints);
        title.Top = common.TitleBar.Ypos + common.TitleBar.Height / 4;
        title.Height = common.TitleBar.Height / 2;
        title.ForeColor = common.TitleBar.TitleBrush.Color;
        title.SetText(DisplayManager.Config.GetPages().GetSettings().GetTitle());
        BuildPageItems(selectedIndex);
    }

    /// <summary>
    /// Rebuilds the list: a button for each group showing its value, with the options of the open group under it.
    /// </summary>
    public void BuildPageItems(int index)
    {
        selectedIndex = index;
        SettingsBundle settings = DisplayManager.Settings;
        SettingsBundle.DateSettings dates = settings.GetActiveDates();
        SettingsTexts texts = DisplayManager.Config.GetPages().GetSettings();
        var icons = DisplayManager.GetCurrentScreen().View.Settings.Texts;
        string[] days = new string[7];
        object[] dayValues = new object[7];
        for (int i = 0; i < 7; i++)
        {
            days[i] = DisplayManager.Config.GetDates().GetWeekdays().GetFullNames().GetName(i);
            dayValues[i] = (DayOfWeek)i;
        }
        string[] calendars = { texts.GetPrimary(), texts.GetSecondary(), texts.GetExtended() };

        panel.GetItems().Clear();
        AddGroup(0, texts.GetLanguage(), icons.Text4, LanguageCommand, settings.GetGeneral().GetLanguage(),
            new string[] { texts.GetEnglish(), texts.GetPersian(), texts.GetArabic() },
            new object[] { SettingsBundle.Language.English, SettingsBundle.Language.Persian, SettingsBundle.Language.Arabic });
        AddGroup(1, texts.GetCalendar(), icons.Text5, CalendarCommand, settings.GetGeneral().GetViewMode(), calendars,
            new object[] { SettingsBundle.ViewMode.None, SettingsBundle.ViewMode.Convenient, SettingsBundle.ViewMode.Strict });
        panel.AddItem(PanelManager.CreateLabel(0, calendars[(int)settings.GetGeneral().GetViewMode()]));
        AddGroup(2, texts.GetFirstDay(), icons.Text6, FirstDayCommand, dates.GetFirstDay(), days, dayValues);
        AddGroup(3, texts.GetWeekend(), icons.Text6, WeekendCommand, dates.GetWeekendDay(), days, dayValues);
        AddGroup(4, texts.GetDigits(), icons.Text7, DigitsCommand, dates.GetFormat(),
            new string[] { texts.GetByLanguage(), texts.GetAlways() },
            new object[] { SettingsBundle.CalendarFormat.Adaptive, SettingsBundle.CalendarFormat.Strict });
        AddGroup(5, texts.GetDirection(), icons.Text8, DirectionCommand, dates.GetSystem(),
            new string[] { texts.GetByLanguage(), texts.GetAlways() },
            new object[] { SettingsBundle.CalendarSystem.Adaptive, SettingsBundle.CalendarSystem.Strict });
        AddGroup(6, texts.GetOffset(), icons.Text9, OffsetCommand, settings.GetDates().GetExtended().GetOffset(),
            new string[] { DisplayManager.FormatNumber(-2), DisplayManager.FormatNumber(-1), DisplayManager.FormatNumber(0), "+" + DisplayManager.FormatNumber(1), "+" + DisplayManager.FormatNumber(2) },
            new object[] { -2, -1, 0, 1, 2 });
        panel.AddItem(PanelManager.CreateToggleWithState(0, texts.GetLocation(), settings.GetLocation().GetCity(), icons.Text2, this, LocationCommand, null, false));
        panel.Redraw();
    }

    public int GetSelectedIndex()
    {
        return selectedIndex;
    }

    private void AddGroup(int group, string caption, string icon, int command, object value, string[] options, object[] values)
    {
        int current = Array.IndexOf(values, value);
        CalendarHeader toggle = PanelManager.CreateToggleWithState(0, caption, current < 0 ? string.Empty : options[current], icon, this, GroupCommand, group, group == selectedIndex);
        panel.AddItem(toggle);
        if (group != selectedIndex)
            return;

        for (int i = 0; i < options.Length; i++)
            panel.AddItem(PanelManager.CreatePanelItem(this, i, options[i], icon, i == current, command, values[i]));
        panel.ScrollIntoView(panel.GetItems()[panel.GetItems().Count - 1]);
        panel.ScrollIntoView(toggle);
    }
}
