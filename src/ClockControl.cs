using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// The times page: dawn, sunrise, noon, sunset and maghrib of the selected day at the stored location.
/// </summary>
public sealed class ClockControl : ControlHost
{
    private ContentPanel timesPanel;

    public ClockControl(Control container, string name)
        : base(container, name)
    {
        RefreshLayout(true);
    }

    public override void OnCommand(int cmdId, object cmdData)
    {
        switch (cmdId)
        {
            case 50:
                CalendarState.MoveByOffset(0, 0, DisplayManager.Config.GetInfo().IsRightToLeft() ? 1 : -1);
                ShowDay();
                break;
            case 51:
                CalendarState.MoveByOffset(0, 0, DisplayManager.Config.GetInfo().IsRightToLeft() ? -1 : 1);
                ShowDay();
                break;
            case 54:
                CalendarState.SetDate(DateTime.Now);
                ShowDay();
                break;
            case 52:
                PanelManager.RefreshCalendarPage();
                PanelManager.ShowCalendarPage();
                break;
            case 8:
                PanelManager.RefreshCalendarPage();
                PanelManager.ShowMode((int)cmdData);
                break;
            case 53:
                PanelManager.ShowText(DisplayManager.Config.GetPages().GetHelp().GetText());
                break;
        }
    }

    private void ShowDay()
    {
        RefreshLayout(false);
        GetItemView().Invalidate();
    }

    /// <summary>
    /// Recomputes the rows; with force, first rebuilds the page's controls for the current screen layout.
    /// </summary>
    public void RefreshLayout(bool force)
    {
        if (force)
        {
            GetLayoutNode().Width = DisplayManager.GetCurrentScreen().Palette.ScreenWidth;
            GetLayoutNode().Height = DisplayManager.GetCurrentScreen().Palette.ScreenHeight;
            GetLayoutNode().GetItems().Clear();

            Rectangle content = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize;
            DateHeader header = new DateHeader();
            header.Top = content.Top;
            timesPanel = new ContentPanel();
            timesPanel.SetScrollBars(ScrollBars.Vertical);
            timesPanel.Left = content.Left;
            timesPanel.Top = header.Top + header.Height;
            timesPanel.Width = content.Width;
            timesPanel.Height = content.Bottom - timesPanel.Top;
            ChoiceItem buttons = new ChoiceItem(new string[] { StringTable.Get(196014599), StringTable.Get(196014642), StringTable.Get(196014774), StringTable.Get(196014614), StringTable.Get(196015088) }, new int[5] { 50, 52, 54, 53, 51 });
            buttons.Expanded = false;

            AddItem(new SoftKeyBar());
            AddItem(header);
            AddItem(timesPanel);
            AddItem(buttons);
        }

        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        TimeRecord times = new SolarCalculator().GetSolarEventTimes(CalendarState.CurrentDate, new GeoLocation(location.GetLatitude(), location.GetLongitude()));
        string place = location.GetCity();
        if (string.IsNullOrEmpty(place))
            place = DisplayManager.LocalizeText(location.GetLatitude().ToString(CultureInfo.InvariantCulture) + StringTable.Get(196017073) + location.GetLongitude().ToString(CultureInfo.InvariantCulture));

        timesPanel.GetItems().Clear();
        timesPanel.AddItem(PanelManager.CreateLabel(0, place));
        AddTimeRow(DisplayManager.Config.GetAstro().GetDawn(), times.GetDawn());
        AddTimeRow(DisplayManager.Config.GetAstro().GetSunrise(), times.GetSunrise());
        AddTimeRow(DisplayManager.Config.GetAstro().GetNoon(), times.GetNoon());
        AddTimeRow(DisplayManager.Config.GetAstro().GetSunset(), times.GetSunset());
        AddTimeRow(DisplayManager.Config.GetAstro().GetMaghrib(), times.GetMaghrib());
        ShowAllItems();
    }

    private void AddTimeRow(string label, DateTime time)
    {
        string text = DisplayManager.LocalizeLabel(time.ToString(StringTable.Get(196018058), CultureInfo.InvariantCulture));
        timesPanel.AddItem(PanelManager.CreateItem(timesPanel.GetItems().Count, text, label, StringTable.Get(196014667)));
    }
}
