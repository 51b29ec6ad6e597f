using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Samples.Location;

/// <summary>
/// The location page: the city search with its results, latitude / longitude typed by hand
/// and the GPS position. The location is kept in the settings as country, province, city,
/// latitude and longitude.
/// </summary>
public sealed class EntryPanel : ControlHost
{
    private const int CoordinatesCommand = 120;
    private const int ChooseCommand = 121;
    private const int GpsCommand = 122;
    private const int BackCommand = 123;

    public List<EntryRecord> entries = new List<EntryRecord>();

    private int mode;
    private TitleCell locationCell;
    private SearchBox searchBox;
    private ScrollingPanel resultPanel;
    private DateRangeBox coordinates;
    private string gpsText = string.Empty;

    public EntryPanel(Control container, string name)
        : base(container, name)
    {
        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        if (location.GetCountry() == string.Empty && location.GetProvince() == string.Empty && location.GetCity() == string.Empty && location.GetLatitude() == 0 && location.GetLongitude() == 0)
        {
            SetDefaultLocation();
        }
        ApplyLayout(true);
    }

    /// <summary>
    /// Rebuilds the rows; forced (a new screen layout), it recreates the controls first.
    /// </summary>
    public void ApplyLayout(bool force)
    {
        if (force)
        {
            if (searchBox != null)
            {
                searchBox.StopSearch();
            }
            GetLayoutNode().Width = DisplayManager.GetCurrentScreen().Palette.ScreenWidth;
            GetLayoutNode().Height = DisplayManager.GetCurrentScreen().Palette.ScreenHeight;
            GetLayoutNode().GetItems().Clear();
            var content = DisplayManager.GetCurrentScreen().View.Common.SelectEvent;
            locationCell = PanelManager.CreateItem(0, string.Empty, string.Empty, StringTable.Get(196000387));
            locationCell.Left = content.Xpos;
            locationCell.Top = content.Ypos - locationCell.Height;
            locationCell.Width = content.Width;
            SoftKeyBar header = new SoftKeyBar();
            header.Height = locationCell.Top;
            searchBox = new SearchBox();
            resultPanel = new ScrollingPanel();
            coordinates = new DateRangeBox();
            AddItem(header);
            AddItem(locationCell);
            AddItem(searchBox);
            AddItem(resultPanel);
            AddItem(new ChoiceItem(new string[] { DisplayManager.GetCurrentScreen().View.Settings.Buttons.Labels[4] }, new int[] { BackCommand }));
        }
        RefreshEntries(mode);
    }

    public void RefreshEntries(int mode)
    {
        this.mode = mode;
        if (GetItemView().InvokeRequired)
        {
            GetItemView().BeginInvoke(new Action(BuildRows));
            return;
        }
        BuildRows();
    }

    public int GetMode()
    {
        return mode;
    }

    /// <summary>
    /// Shows a new search result; called from the search thread.
    /// </summary>
    public void RefreshSelection()
    {
        RefreshEntries(mode);
    }

    public override void OnCommand(int index, object arg)
    {
        switch (index)
        {
            case CoordinatesCommand:
                SetLocation(string.Empty, string.Empty, string.Empty, coordinates.GetFirstValue(), coordinates.GetSecondValue());
                ShowLocation();
                break;
            case ChooseCommand:
                EntryRecord record = (EntryRecord)arg;
                SetLocation(record.GetCountry(), record.GetProvince(), record.GetCity(), record.GetLatitude(), record.GetLongitude());
                searchBox.StopSearch();
                searchBox.SetSearchText(string.Empty);
                entries.Clear();
                ShowSettings();
                break;
            case GpsCommand:
                GpsDevice gps = new GpsDevice();
                gps.Open();
                GpsPosition position = gps.GetPosition();
                gps.Close();
                if (position != null && position.LatitudeValid && position.LongitudeValid)
                {
                    gpsText = string.Empty;
                    SetLocation(string.Empty, string.Empty, string.Empty, position.Latitude, position.Longitude);
                    DisplayManager.SaveSettings();
                    PanelManager.RefreshAll();
                }
                else
                {
                    gpsText = DisplayManager.Config.GetPages().GetLocation().GetNoGps();
                    RefreshEntries(mode);
                }
                GetItemView().Invalidate();
                break;
            case BackCommand:
                ShowSettings();
                break;
        }
    }

    private void ShowSettings()
    {
        DisplayManager.SaveSettings();
        PanelManager.RefreshAll();
        PanelManager.ShowSettingsPage();
    }

    /// <summary>
    /// With no search text the rows are the coordinates and the GPS button, else the results.
    /// </summary>
    private void BuildRows()
    {
        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        resultPanel.GetItems().Clear();
        if (searchBox.GetSearchText() == string.Empty)
        {
            coordinates.SetFirstValue(location.GetLatitude());
            coordinates.SetSecondValue(location.GetLongitude());
            resultPanel.AddItem(coordinates);
            resultPanel.AddItem(PanelManager.CreateItemWithAction(0, DisplayManager.Config.GetPages().GetLocation().GetGps(), gpsText, StringTable.Get(196000387), this, GpsCommand, null));
        }
        else
        {
            int count;
            lock (entries)
            {
                count = entries.Count;
                for (int i = 0; i < count; i++)
                {
                    EntryRecord record = entries[i];
                    resultPanel.AddItem(PanelManager.CreateItemWithAction(0, record.GetCity(), record.GetProvince() + ", " + record.GetCountry(), StringTable.Get(196000387), this, ChooseCommand, record));
                }
            }
            if (count == 0 && !searchBox.IsSearching())
            {
                resultPanel.AddItem(PanelManager.CreateLabel(1, DisplayManager.Config.GetPages().GetLocation().GetNotFound()));
            }
        }
        resultPanel.Redraw();
        ShowLocation();
    }

    private void ShowLocation()
    {
        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        string place = location.GetCity() != string.Empty ? location.GetCity() : location.GetCountry();
        locationCell.SetPrimaryText(place != string.Empty ? place : DisplayManager.Config.GetPages().GetLocation().GetTitle());
        locationCell.SetSecondaryText(DisplayManager.LocalizeText(location.GetLatitude().ToString("0.####") + ", " + location.GetLongitude().ToString("0.####")));
        locationCell.Redraw();
    }

    private static void SetLocation(string country, string province, string city, double latitude, double longitude)
    {
        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        location.SetCountry(country);
        location.SetProvince(province);
        location.SetCity(city);
        location.SetLatitude(latitude);
        location.SetLongitude(longitude);
    }

    /// <summary>
    /// The representative place of the machine's time zone: the first country with its standard offset.
    /// </summary>
    private static void SetDefaultLocation()
    {
        TimeZoneCatalog catalog = new TimeZoneCatalog();
        List<string> names = catalog.ZoneNamesAt(TimeZoneInfo.Local.BaseUtcOffset);
        string country = names.Count > 0 ? names[0] : string.Empty;
        catalog.SetZoneName(country);
        GeoPoint point = catalog.CurrentLocation;
        SetLocation(country, string.Empty, string.Empty, point.GetLatitude(), point.GetLongitude());
    }
}
