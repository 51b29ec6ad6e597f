using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The location page: city search, choosing a result, typed coordinates, GPS and the time-zone default.
/// </summary>
public class LocationTests
{
    private static EntryPanel Page
    {
        get { return (EntryPanel)TheProgram.Form.GetPages()[3]; }
    }

    /// <summary>
    /// Runs a change of the location and puts back the location, the page and the settings file.
    /// </summary>
    private static void WithLocation(double latitude, double longitude, Action test)
    {
        EntryPanel page = Page; // the program's start reads the settings
        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        string[] names = { location.GetCountry(), location.GetProvince(), location.GetCity() };
        double[] coordinates = { location.GetLatitude(), location.GetLongitude() };
        string settingsFile = AssetCache.GetAppDirectory() + StringTable.Get(196017580);
        try
        {
            location.SetCountry(string.Empty);
            location.SetProvince(string.Empty);
            location.SetCity(string.Empty);
            location.SetLatitude(latitude);
            location.SetLongitude(longitude);
            page.RefreshEntries(0);
            test();
        }
        finally
        {
            File.Delete(settingsFile);
            location.SetCountry(names[0]);
            location.SetProvince(names[1]);
            location.SetCity(names[2]);
            location.SetLatitude(coordinates[0]);
            location.SetLongitude(coordinates[1]);
            TheProgram.Field<SearchBox>(Page, "searchBox").SetSearchText(string.Empty);
            Page.entries.Clear();
            PanelManager.RefreshAll();
            TheProgram.Form.SelectPage(0);
        }
    }

    /// <summary>
    /// Runs the test with the culture of a comma decimal separator and a dot group separator.
    /// </summary>
    private static void InGermanCulture(Action test)
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            test();
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    private static void Search(string text)
    {
        SearchBox searchBox = TheProgram.Field<SearchBox>(Page, "searchBox");
        Page.entries.Clear();
        searchBox.SetSearchText(text);
        searchBox.SearchFile();
    }

    [Fact]
    public void TheSearchFindsACityOfTheDataFileWithItsCoordinatesAndAtMostFiftyResults()
    {
        WithLocation(0, 0, () =>
        {
            Search("TEHRAN");
            EntryRecord tehran = Assert.Single(Page.entries);
            Assert.Equal(new object[] { "Iran", "Tehran", "Tehran", 35.6892, 51.389, new TimeSpan(3, 30, 0) },
                new object[] { tehran.GetCountry(), tehran.GetProvince(), tehran.GetCity(), tehran.GetLatitude(), tehran.GetLongitude(), tehran.GetUtcOffset() });
            InGermanCulture(() =>
            {
                Search("TEHRAN");
                Assert.Equal(new[] { 35.6892, 51.389 }, new[] { Page.entries.Single().GetLatitude(), Page.entries.Single().GetLongitude() });
            });

            Search("Atlantis");
            Assert.Empty(Page.entries);
            Assert.Equal(DisplayManager.Config.GetPages().GetLocation().GetNotFound(), ((TextCell)TheProgram.Field<ScrollingPanel>(Page, "resultPanel").GetItems().Single()).GetText());

            Search("a");
            Assert.Equal(50, Page.entries.Count);
        });
    }

    [Fact]
    public void ChoosingAResultStoresAndSavesIt()
    {
        WithLocation(0, 0, () =>
        {
            Search("paris");
            TitleCell row = (TitleCell)TheProgram.Field<ScrollingPanel>(Page, "resultPanel").GetItems().Single();
            Page.OnCommand(row.GetActionIndex(), row.GetActionTag());

            SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
            Assert.Equal(new object[] { "France", "Ile-de-France", "Paris", 48.8566, 2.3522 },
                new object[] { location.GetCountry(), location.GetProvince(), location.GetCity(), location.GetLatitude(), location.GetLongitude() });
            SettingsBundle saved = SettingsBundle.LoadFromArchive(AssetCache.GetAppDirectory() + StringTable.Get(196017580));
            Assert.Equal(new object[] { "Paris", 48.8566, 2.3522 }, new object[] { saved.GetLocation().GetCity(), saved.GetLocation().GetLatitude(), saved.GetLocation().GetLongitude() });
            Assert.Empty(Page.entries);
        });
    }

    [Fact]
    public void TypedCoordinatesReachTheLocation()
    {
        WithLocation(0, 0, TypeCoordinates);
        InGermanCulture(() => WithLocation(0, 0, TypeCoordinates));
    }

    private static void TypeCoordinates()
    {
        PanelManager.ShowLocationPage();
        TheProgram.Form.Refresh();
        DateRangeBox box = TheProgram.Field<DateRangeBox>(Page, "coordinates");
        GroupElement root = Page.GetLayoutNode();

        Action<int, string> type = (x, keys) =>
        {
            var tap = new MouseEventArgs(MouseButtons.Left, 1, x, box.Top + box.Height / 2, 0);
            root.HandleMouseDown(tap);
            root.HandleMouseUp(tap);
            foreach (char key in keys)
                root.HandleKeyPress(new KeyPressEventArgs(key));
        };
        type(box.Left + box.Width * 3 / 4, "-33.8x7");
        type(box.Left + box.Width / 4, "151.2");

        SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
        Assert.Equal(new object[] { -33.87, 151.2, "" }, new object[] { location.GetLatitude(), location.GetLongitude(), location.GetCity() });
    }

    [Fact]
    public void TheSearchTextTakesTwentySixLettersAndStaysEditable()
    {
        WithLocation(0, 0, () =>
        {
            PanelManager.ShowLocationPage();
            TheProgram.Form.Refresh();
            SearchBox searchBox = TheProgram.Field<SearchBox>(Page, "searchBox");
            GroupElement root = Page.GetLayoutNode();
            var tap = new MouseEventArgs(MouseButtons.Left, 1, searchBox.Left + searchBox.Width / 2, searchBox.Top + searchBox.Height / 2, 0);
            root.HandleMouseDown(tap);
            root.HandleMouseUp(tap);

            foreach (char key in "abcdefghijklmnopqrstuvwxyz!\b")
                root.HandleKeyPress(new KeyPressEventArgs(key));
            searchBox.GetSearchTimer().Enabled = false;
            Assert.Equal("abcdefghijklmnopqrstuvwxy", searchBox.GetSearchText());
        });
    }

    [Fact]
    public void UseGpsStoresTheReceiversPositionOrSaysThereIsNoDevice()
    {
        WithLocation(1, 2, () =>
        {
            try
            {
                SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
                Environment.SetEnvironmentVariable("GPS_FIX", null);
                Page.OnCommand(122, null);
                TitleCell gpsRow = (TitleCell)TheProgram.Field<ScrollingPanel>(Page, "resultPanel").GetItems()[1];
                Assert.Equal(DisplayManager.Config.GetPages().GetLocation().GetNoGps(), gpsRow.GetSecondaryText());
                Assert.Equal(new[] { 1.0, 2.0 }, new[] { location.GetLatitude(), location.GetLongitude() });

                Environment.SetEnvironmentVariable("GPS_FIX", "-33.8688,151.2093");
                Page.OnCommand(gpsRow.GetActionIndex(), null);
                Assert.Equal(new[] { -33.8688, 151.2093 }, new[] { location.GetLatitude(), location.GetLongitude() });
            }
            finally
            {
                Environment.SetEnvironmentVariable("GPS_FIX", null);
            }
        });
    }

    [Fact]
    public void TheTimeZoneCatalogGivesAZonesPlaceForItsOffsetAndTheDefaultLocation()
    {
        TimeZoneCatalog catalog = new TimeZoneCatalog();
        GeoPoint tehran = catalog.GetLocation(new TimeSpan(3, 30, 0), "Iran");
        GeoPoint perth = catalog.GetLocation(new TimeSpan(8, 0, 0), "Australia");
        Assert.Equal(new[] { 35.69, 51.39, -31.95, 115.86 }, new[] { tehran.GetLatitude(), tehran.GetLongitude(), perth.GetLatitude(), perth.GetLongitude() });
        Assert.Equal(new GeoPoint(), catalog.GetLocation(new TimeSpan(1, 0, 0), "Iran"));

        WithLocation(0, 0, () =>
        {
            new EntryPanel(TheProgram.Form, string.Empty);

            SettingsBundle.LocationSettings location = DisplayManager.Settings.GetLocation();
            Assert.Contains(location.GetCountry(), catalog.ZoneNamesAt(TimeZoneInfo.Local.BaseUtcOffset));
            GeoPoint zone = catalog.GetLocation(TimeZoneInfo.Local.BaseUtcOffset, location.GetCountry());
            Assert.NotEqual(new GeoPoint(), zone);
            Assert.Equal(new[] { zone.GetLatitude(), zone.GetLongitude() }, new[] { location.GetLatitude(), location.GetLongitude() });
        });
    }
}
