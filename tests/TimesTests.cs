using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Xunit;

public class TimesTests
{
    private static ClockControl TimesPage
    {
        get { return (ClockControl)TheProgram.Form.GetPages()[2]; }
    }

    private static TitleCell[] Rows()
    {
        return TheProgram.Field<ContentPanel>(TimesPage, "timesPanel").GetItems().OfType<TitleCell>().ToArray();
    }

    private static SettingsBundle.LocationSettings Place(double latitude, double longitude)
    {
        var location = new SettingsBundle.LocationSettings();
        location.SetLatitude(latitude);
        location.SetLongitude(longitude);
        return location;
    }

    /// <summary>
    /// The row shows the UTC time of day in the machine's time zone, within two minutes.
    /// </summary>
    private static void AssertTime(int utcHour, int utcMinute, TitleCell row)
    {
        TimeSpan expected = new DateTime(2024, 6, 21, utcHour, utcMinute, 0, DateTimeKind.Utc).ToLocalTime().TimeOfDay;
        TimeSpan shown = DateTime.ParseExact(row.GetPrimaryText(), "hh:mm tt", CultureInfo.InvariantCulture).TimeOfDay;
        double minutes = Math.Abs((shown - expected).TotalMinutes) % 1440;
        Assert.True(Math.Min(minutes, 1440 - minutes) <= 2, row.GetPrimaryText() + " is not " + expected);
    }

    /// <summary>
    /// The offset of the cell's first painted column that differs from its background.
    /// </summary>
    private static int TextStart(ControlBase cell)
    {
        using (var bitmap = new Bitmap(cell.Left + cell.Width, cell.Top + cell.Height))
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
                cell.Paint(graphics);
            Color back = bitmap.GetPixel(cell.Left, cell.Top);
            return Enumerable.Range(0, cell.Width).First(x => Enumerable.Range(cell.Top, cell.Height).Any(y => bitmap.GetPixel(cell.Left + x, y) != back));
        }
    }

    /// <summary>
    /// Runs the test at the place and date, then puts back the location, date, language and page.
    /// </summary>
    private static void AtPlace(double latitude, double longitude, DateTime date, Action test)
    {
        Assert.NotNull(TheProgram.Form); // built first: it loads the settings
        SettingsBundle.LocationSettings savedLocation = DisplayManager.Settings.GetLocation();
        DateTime savedDate = CalendarState.CurrentDate;
        try
        {
            DisplayManager.Settings.SetLocation(Place(latitude, longitude));
            CalendarState.SetDate(date);
            test();
        }
        finally
        {
            DisplayManager.Settings.GetGeneral().SetLanguage(SettingsBundle.Language.English);
            DisplayManager.ReloadConfig();
            DisplayManager.Settings.SetLocation(savedLocation);
            CalendarState.SetDate(savedDate);
            PanelManager.RefreshCalendarPage();
            PanelManager.RefreshTimesPage();
            TheProgram.Form.SelectPage(0);
        }
    }

    [Fact]
    public void TheMenuOpensTheSunTimesOfTheSelectedDayAndTheyFollowTheLocation()
    {
        AtPlace(35.6892, 51.3890, new DateTime(2024, 6, 21), () => // Tehran
        {
            TheProgram.MonthPage.OnCommand(9, 2); // menu item 2

            TextCell place = TheProgram.Field<ContentPanel>(TimesPage, "timesPanel").GetItems().OfType<TextCell>().Single();
            Assert.True(TextStart(place) < place.Width / 4, "the place is written from the left in English");

            TitleCell[] rows = Rows();
            AstroTexts labels = DisplayManager.Config.GetAstro();
            Assert.Equal(new[] { labels.GetDawn(), labels.GetSunrise(), labels.GetNoon(), labels.GetSunset(), labels.GetMaghrib() }, rows.Select(row => row.GetSecondaryText()));
            AssertTime(1, 19, rows[1]);
            AssertTime(15, 54, rows[3]);

            DisplayManager.Settings.SetLocation(Place(-33.8688, 151.2093)); // Sydney
            PanelManager.RefreshTimesPage();
            AssertTime(21, 0, Rows()[1]); // 07:00 AEST
            AssertTime(6, 54, Rows()[3]); // 16:54 AEST
        });
    }

    [Fact]
    public void ThePageStepsTheSelectedDay()
    {
        AtPlace(-33.8688, 151.2093, new DateTime(2024, 3, 20), () =>
        {
            PanelManager.RefreshTimesPage();
            string sunset = Rows()[3].GetPrimaryText();

            TimesPage.OnCommand(51, null);
            Assert.Equal(new DateTime(2024, 3, 21), CalendarState.CurrentDate);
            Assert.NotEqual(sunset, Rows()[3].GetPrimaryText());

            TimesPage.OnCommand(50, null);
            Assert.Equal(sunset, Rows()[3].GetPrimaryText());
        });
    }

    [Fact]
    public void InPersianTheTimesCarryPersianDigitsAndAmPmWords()
    {
        AtPlace(35.6892, 51.3890, new DateTime(2024, 6, 21), () =>
        {
            PanelManager.RefreshTimesPage();
            string[] english = Rows().Select(row => row.GetPrimaryText()).ToArray();

            DisplayManager.Settings.GetGeneral().SetLanguage(SettingsBundle.Language.Persian);
            DisplayManager.ReloadConfig();
            PanelManager.RefreshTimesPage();

            string[] expected = english.Select(text =>
                (text.EndsWith("AM") ? DisplayManager.Config.GetDates().GetAM() : DisplayManager.Config.GetDates().GetPM()) + " "
                + new string(text.Substring(0, 5).Select(c => char.IsDigit(c) ? (char)('\u06F0' + c - '0') : c).ToArray())).ToArray();
            Assert.Equal(expected, Rows().Select(row => row.GetPrimaryText()));
        });
    }

    [Fact]
    public void TheTimesDependOnTheDateNotTheTimeOfDay()
    {
        var tehran = new GeoLocation(35.6892, 51.3890);
        TimeRecord atMidnight = new SolarCalculator().GetSolarEventTimes(new DateTime(2024, 6, 21), tehran);
        TimeRecord inTheAfternoon = new SolarCalculator().GetSolarEventTimes(new DateTime(2024, 6, 21, 15, 30, 0), tehran);
        Assert.Equal(atMidnight.GetSunrise(), inTheAfternoon.GetSunrise());
    }
}
