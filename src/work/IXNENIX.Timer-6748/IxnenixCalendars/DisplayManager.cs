/*
 * Keeps the display state in static fields and ties together settings storage, the language text
 * file, screen layout choice and text localization. LoadSettings and SaveSettings move Settings to
 * and from an archive in the application directory. ReloadConfig loads the ConfigData for the
 * language in Settings and, for Persian and Arabic, passes every text through ConvertText;
 * ChangeLanguage combines the two and rebuilds the layout when text direction flips. ApplyLayout
 * maps the primary screen size to a LayoutKind and swaps CurrentScreen for the matching LayoutBase
 * subclass. Settings must be loaded before ReloadConfig, since the language decides which file it
 * reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class DisplayManager
{
    /// <summary>
    /// Every member is static, so an instance carries no state.
    /// </summary>
    public DisplayManager()
    {
    }

    #region Variables

    /// <summary>
    /// Read only by LoadSettings: while false, the view mode from a loaded file is replaced with
    /// None.
    /// </summary>
    public static bool UseDefaults = false;
    /// <summary>
    /// Starts as a default bundle until LoadSettings replaces it; the checks in the Numbers region
    /// read it on every call.
    /// </summary>
    public static SettingsBundle Settings = new SettingsBundle();
    /// <summary>
    /// Holds the texts for the current language; ChangeLanguage reads its direction flag before
    /// reloading, so it must not be null at that point.
    /// </summary>
    public static ConfigData Config = new ConfigData();
    /// <summary>
    /// Null until a layout is applied, and again after ReleaseScreen.
    /// </summary>
    public static LayoutBase CurrentScreen = null;
    /// <summary>
    /// The kind CurrentScreen was built for; ApplyLayout rebuilds only when the detected kind
    /// differs, so setting this to Unknown forces a rebuild unless the screen size itself detects
    /// as Unknown.
    /// </summary>
    public static DisplayManager.LayoutKind CurrentLayout = DisplayManager.LayoutKind.Unknown;
    /// <summary>
    /// Set by ReleaseScreen so that the next GetCurrentScreen call builds a fresh screen of
    /// CurrentLayout.
    /// </summary>
    public static bool NeedsRecreate = false;

    #endregion

    #region Settings

    /// <summary>
    /// Every failure ends with a default bundle: a missing or unreadable archive or short settings
    /// data throws inside LoadFromArchive, and an archive without the settings entry returns null,
    /// which makes the next line throw NullReferenceException into the same catch.
    /// </summary>
    public static void LoadSettings()
    {
        try
        {
            Settings = SettingsBundle.LoadFromArchive(AssetCache.GetAppDirectory() + StringTable.Get(196017580));
            // The reset happens only after a successful load; the default bundle already starts at
            // None.
            if (!UseDefaults)
                Settings.GetGeneral().SetViewMode(SettingsBundle.ViewMode.None);
        }
        catch
        {
            Settings = new SettingsBundle();
        }
    }

    /// <summary>
    /// Writes to the same path LoadSettings reads; any exception is swallowed, so callers get no
    /// sign that saving failed.
    /// </summary>
    public static void SaveSettings()
    {
        try
        {
            SettingsBundle.SaveToArchive(AssetCache.GetAppDirectory() + StringTable.Get(196017580), Settings);
        }
        catch
        {
        }
    }

    #endregion

    #region Language

    /// <summary>
    /// Returns true whenever it attempted a load, including a failed one, and false when Config
    /// already carries the current language's name. The path is the application directory, a
    /// StringTable prefix, the language's enum name and a StringTable suffix; for Persian the
    /// middle part is "Persian".
    /// </summary>
    public static bool ReloadConfig()
    {
        bool reloaded = false;
        // The language is compared by its enum name from ToString (English, Persian or Arabic)
        // against the name stored in the loaded config.
        if (null == DisplayManager.Config || DisplayManager.Config.GetInfo().GetName() != DisplayManager.Settings.GetGeneral().GetLanguage().ToString())
        {
            try
            {
                DisplayManager.Config = ConfigData.Load(AssetCache.GetAppDirectory() + StringTable.Get(196017551) + DisplayManager.Settings.GetGeneral().GetLanguage().ToString() + StringTable.Get(196017515));
                // Conversion runs once per load, on the texts just read from the file, and only
                // for the two languages listed here.
                if (DisplayManager.Settings.GetGeneral().GetLanguage() == SettingsBundle.Language.Arabic || DisplayManager.Settings.GetGeneral().GetLanguage() == SettingsBundle.Language.Persian)
                    DisplayManager.ConvertConfigTexts(DisplayManager.Config);
            }
            catch
            {
                // On any load or conversion failure Config becomes an empty ConfigData and the
                // language is reset to English, so later checks for Persian or Arabic stop
                // applying.
                DisplayManager.Config = new ConfigData();
                DisplayManager.Settings.GetGeneral().SetLanguage(SettingsBundle.Language.English);
            }
            reloaded = true;
        }
        return reloaded;
    }

    /// <summary>
    /// Does nothing when the language is unchanged. Otherwise it stores the language, reloads the
    /// texts, rebuilds the screen only if the new config's direction differs from the old one, then
    /// updates calendar state and refreshes the panels.
    /// </summary>
    internal static void ChangeLanguage(SettingsBundle.Language language)
    {
        // Read before ReloadConfig replaces Config, because the comparison below needs the old
        // direction.
        bool previousDirection = DisplayManager.Config.GetInfo().IsRightToLeft();
        if (language != DisplayManager.Settings.GetGeneral().GetLanguage())
        {
            DisplayManager.Settings.GetGeneral().SetLanguage(language);
            DisplayManager.ReloadConfig();
            if (previousDirection != DisplayManager.Config.GetInfo().IsRightToLeft())
            {
                // Unknown makes ApplyLayout rebuild even though the screen size has not changed;
                // cached fonts are released through AssetCache before the new screen is built.
                DisplayManager.CurrentLayout = DisplayManager.LayoutKind.Unknown;
                AssetCache.DisposeAllFonts();
                // False skips the redraw inside ApplyLayout; PanelManager.RefreshAll runs later in
                // this method in any case.
                DisplayManager.ApplyLayout(false);
            }
            // These three calls run whenever the language changed, whether or not the screen was
            // rebuilt.
            CalendarState.ApplyCalendarType();
            CalendarState.RecalculateDate();
            PanelManager.RefreshAll();
        }
    }

    #endregion

    #region View

    /// <summary>
    /// Only stores the reference; the previous screen is not disposed here, so a caller replacing a
    /// live screen must dispose it first, as ApplyLayout does.
    /// </summary>
    public static void SetCurrentScreen(LayoutBase screen)
    {
        DisplayManager.CurrentScreen = screen;
    }

    /// <summary>
    /// Builds a screen only when ReleaseScreen has set NeedsRecreate and no screen exists, using
    /// CurrentLayout; the flag is cleared on every call, so at most one call rebuilds. Example:
    /// after ReleaseScreen the first call returns a new screen of CurrentLayout and later calls
    /// return that same object.
    /// </summary>
    public static LayoutBase GetCurrentScreen()
    {
        if (DisplayManager.NeedsRecreate && DisplayManager.CurrentScreen == null)
            DisplayManager.CurrentScreen = DisplayManager.CreateScreen(DisplayManager.CurrentLayout);
        DisplayManager.NeedsRecreate = false;
        return DisplayManager.CurrentScreen;
    }

    /// <summary>
    /// Same as ApplyLayout with redraw, for callers that want pages refreshed after a size change.
    /// </summary>
    public static void RefreshLayout()
    {
        DisplayManager.ApplyLayout(true);
    }

    /// <summary>
    /// Does nothing when the detected kind equals CurrentLayout, even with redraw true. On a change
    /// it disposes the old screen, sets the two static flags, creates and records the new screen,
    /// and only then, if asked, refreshes pages and invalidates the main form. Example: a 240x320
    /// screen turned to 320x240 swaps a BaseLayout for a SmallLayout and records
    /// Device_Landscape_320x240.
    /// </summary>
    public static void ApplyLayout(bool redraw)
    {
        DisplayManager.LayoutKind kind = DisplayManager.DetectLayout();
        if (DisplayManager.GetCurrentScreen() != null && kind != DisplayManager.CurrentLayout)
            DisplayManager.GetCurrentScreen().Dispose();

        if (kind != DisplayManager.CurrentLayout)
        {
            // Both flags are set before CreateScreen, so they are already in place while the new
            // screen is constructed.
            LayoutBase.RightToLeft = DisplayManager.Config.GetInfo().IsRightToLeft();
            // IsWideLayout detects the screen again, so it agrees with the kind just detected
            // unless the size changes in between.
            AssetCache.useHighDensity = DisplayManager.IsWideLayout();
            DisplayManager.SetCurrentScreen(DisplayManager.CreateScreen(kind));
            DisplayManager.CurrentLayout = kind;
            if (redraw)
            {
                PanelManager.RefreshPages(true);
                PanelManager.MainForm.Invalidate();
            }
        }
    }

    /// <summary>
    /// Each of the twelve LayoutKind values has its own case, with Unknown getting a plain
    /// LayoutBase; a number outside the enum falls through and returns null.
    /// </summary>
    private static LayoutBase CreateScreen(DisplayManager.LayoutKind kind)
    {
        LayoutBase screen = null;
        switch (kind)
        {
            case DisplayManager.LayoutKind.Device_Portrait_240x240:
                screen = new CompactLayout();
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x320:
                screen = new BaseLayout();
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x400:
                screen = new TallLayout2();
                break;
            case DisplayManager.LayoutKind.Device_Landscape_320x240:
                screen = new SmallLayout();
                break;
            case DisplayManager.LayoutKind.Device_Portrait_320x320:
                screen = new SquareLayout2();
                break;
            case DisplayManager.LayoutKind.Device_Landscape_400x240:
                screen = new LandscapeLayout();
                break;
            case DisplayManager.LayoutKind.Desktop_Square_480x480:
                screen = new SquareLayout();
                break;
            case DisplayManager.LayoutKind.Desktop_Portrait_480x640:
                screen = new DefaultLayout();
                break;
            case DisplayManager.LayoutKind.Desktop_Portrait_480x800:
                screen = new TallLayout();
                break;
            case DisplayManager.LayoutKind.Desktop_Landscape_640x480:
                screen = new WideLayout();
                break;
            case DisplayManager.LayoutKind.Desktop_Landscape_Iran_800x480:
                screen = new WideLayout2();
                break;
            case DisplayManager.LayoutKind.Unknown:
                screen = new LayoutBase();
                break;
        }
        return screen;
    }

    /// <summary>
    /// Does nothing when no screen exists. Application.DoEvents processes pending window messages
    /// before the screen is disposed, and NeedsRecreate lets GetCurrentScreen rebuild it later.
    /// </summary>
    public static void ReleaseScreen()
    {
        if (DisplayManager.CurrentScreen != null)
        {
            Application.DoEvents();
            DisplayManager.CurrentScreen.Dispose();
            DisplayManager.NeedsRecreate = true;
            DisplayManager.CurrentScreen = null;
        }
    }

    #endregion

    #region Convert

    /// <summary>
    /// Rewrites in place each config text it names, passing it through ConvertText; ReloadConfig
    /// calls it only for Persian and Arabic. A text field not listed here is shown exactly as
    /// loaded, so a new ConfigData text must be added here to be converted.
    /// </summary>
    private static void ConvertConfigTexts(ConfigData config)
    {
        // Descriptive texts of the language file itself come first.
        config.GetInfo().SetName(DisplayManager.ConvertText(config.GetInfo().GetName()));
        config.GetInfo().SetNativeName(DisplayManager.ConvertText(config.GetInfo().GetNativeName()));
        config.GetInfo().SetAuthor(DisplayManager.ConvertText(config.GetInfo().GetAuthor()));
        config.GetInfo().SetVersion(DisplayManager.ConvertText(config.GetInfo().GetVersion()));
        config.GetInfo().SetCopyright(DisplayManager.ConvertText(config.GetInfo().GetCopyright()));
        config.GetInfo().SetWebsite(DisplayManager.ConvertText(config.GetInfo().GetWebsite()));
        config.GetInfo().SetEmail(DisplayManager.ConvertText(config.GetInfo().GetEmail()));
        config.GetInfo().SetFont(DisplayManager.ConvertText(config.GetInfo().GetFont()));
        config.GetInfo().SetTranslator(DisplayManager.ConvertText(config.GetInfo().GetTranslator()));

        // Astronomy labels, then thirteen zodiac names counting the unknown one, then nine moon
        // phase names.
        config.GetAstro().SetDawn(DisplayManager.ConvertText(config.GetAstro().GetDawn()));
        config.GetAstro().SetSunrise(DisplayManager.ConvertText(config.GetAstro().GetSunrise()));
        config.GetAstro().SetNoon(DisplayManager.ConvertText(config.GetAstro().GetNoon()));
        config.GetAstro().SetSunset(DisplayManager.ConvertText(config.GetAstro().GetSunset()));
        config.GetAstro().SetMaghrib(DisplayManager.ConvertText(config.GetAstro().GetMaghrib()));
        config.GetAstro().SetMoonrise(DisplayManager.ConvertText(config.GetAstro().GetMoonrise()));
        config.GetAstro().SetMoonset(DisplayManager.ConvertText(config.GetAstro().GetMoonset()));
        config.GetAstro().SetMoonAge(DisplayManager.ConvertText(config.GetAstro().GetMoonAge()));
        config.GetAstro().SetIllumination(DisplayManager.ConvertText(config.GetAstro().GetIllumination()));
        config.GetAstro().SetMoonPhase(DisplayManager.ConvertText(config.GetAstro().GetMoonPhase()));
        config.GetAstro().SetSunSign(DisplayManager.ConvertText(config.GetAstro().GetSunSign()));

        config.GetAstro().GetZodiacSigns().SetUnknown(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetUnknown()));
        config.GetAstro().GetZodiacSigns().SetAries(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetAries()));
        config.GetAstro().GetZodiacSigns().SetTaurus(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetTaurus()));
        config.GetAstro().GetZodiacSigns().SetGemini(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetGemini()));
        config.GetAstro().GetZodiacSigns().SetCancer(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetCancer()));
        config.GetAstro().GetZodiacSigns().SetLeo(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetLeo()));
        config.GetAstro().GetZodiacSigns().SetVirgo(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetVirgo()));
        config.GetAstro().GetZodiacSigns().SetLibra(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetLibra()));
        config.GetAstro().GetZodiacSigns().SetScorpio(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetScorpio()));
        config.GetAstro().GetZodiacSigns().SetSagittarius(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetSagittarius()));
        config.GetAstro().GetZodiacSigns().SetCapricorn(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetCapricorn()));
        config.GetAstro().GetZodiacSigns().SetAquarius(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetAquarius()));
        config.GetAstro().GetZodiacSigns().SetPisces(DisplayManager.ConvertText(config.GetAstro().GetZodiacSigns().GetPisces()));

        config.GetAstro().GetMoonPhases().SetNewMoon(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetNewMoon()));
        config.GetAstro().GetMoonPhases().SetWaxingCrescent(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetWaxingCrescent()));
        config.GetAstro().GetMoonPhases().SetFirstQuarter(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetFirstQuarter()));
        config.GetAstro().GetMoonPhases().SetWaxingGibbous(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetWaxingGibbous()));
        config.GetAstro().GetMoonPhases().SetFullMoon(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetFullMoon()));
        config.GetAstro().GetMoonPhases().SetWaningGibbous(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetWaningGibbous()));
        config.GetAstro().GetMoonPhases().SetLastQuarter(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetLastQuarter()));
        config.GetAstro().GetMoonPhases().SetWaningCrescent(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetWaningCrescent()));
        config.GetAstro().GetMoonPhases().SetUnknown(DisplayManager.ConvertText(config.GetAstro().GetMoonPhases().GetUnknown()));

        // Relative-day words, calendar names and the AM and PM texts; these AM and PM values are
        // the ones LocalizeLabel inserts.
        config.GetDates().SetToday(DisplayManager.ConvertText(config.GetDates().GetToday()));
        config.GetDates().SetYesterday(DisplayManager.ConvertText(config.GetDates().GetYesterday()));
        config.GetDates().SetTomorrow(DisplayManager.ConvertText(config.GetDates().GetTomorrow()));
        config.GetDates().SetDaysAgo(DisplayManager.ConvertText(config.GetDates().GetDaysAgo()));
        config.GetDates().SetDaysLater(DisplayManager.ConvertText(config.GetDates().GetDaysLater()));
        config.GetDates().SetPersian(DisplayManager.ConvertText(config.GetDates().GetPersian()));
        config.GetDates().SetHijri(DisplayManager.ConvertText(config.GetDates().GetHijri()));
        config.GetDates().SetGregorian(DisplayManager.ConvertText(config.GetDates().GetGregorian()));
        config.GetDates().SetAM(DisplayManager.ConvertText(config.GetDates().GetAM()));
        config.GetDates().SetPM(DisplayManager.ConvertText(config.GetDates().GetPM()));

        // Seven short and seven full weekday names, then twelve month names for each of the
        // Persian, Gregorian and Hijri calendars.
        config.GetDates().GetWeekdays().GetShortNames().SetSunday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetShortNames().GetSunday()));
        config.GetDates().GetWeekdays().GetShortNames().SetMonday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetShortNames().GetMonday()));
        config.GetDates().GetWeekdays().GetShortNames().SetTuesday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetShortNames().GetTuesday()));
        config.GetDates().GetWeekdays().GetShortNames().SetWednesday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetShortNames().GetWednesday()));
        config.GetDates().GetWeekdays().GetShortNames().SetThursday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetShortNames().GetThursday()));
        config.GetDates().GetWeekdays().GetShortNames().SetFriday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetShortNames().GetFriday()));
        config.GetDates().GetWeekdays().GetShortNames().SetSaturday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetShortNames().GetSaturday()));
        config.GetDates().GetWeekdays().GetFullNames().SetSunday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetFullNames().GetSunday()));
        config.GetDates().GetWeekdays().GetFullNames().SetMonday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetFullNames().GetMonday()));
        config.GetDates().GetWeekdays().GetFullNames().SetTuesday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetFullNames().GetTuesday()));
        config.GetDates().GetWeekdays().GetFullNames().SetWednesday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetFullNames().GetWednesday()));
        config.GetDates().GetWeekdays().GetFullNames().SetThursday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetFullNames().GetThursday()));
        config.GetDates().GetWeekdays().GetFullNames().SetFriday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetFullNames().GetFriday()));
        config.GetDates().GetWeekdays().GetFullNames().SetSaturday(DisplayManager.ConvertText(config.GetDates().GetWeekdays().GetFullNames().GetSaturday()));

        config.GetDates().GetMonths().GetPersian().SetMonth1(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth1()));
        config.GetDates().GetMonths().GetPersian().SetMonth2(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth2()));
        config.GetDates().GetMonths().GetPersian().SetMonth3(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth3()));
        config.GetDates().GetMonths().GetPersian().SetMonth4(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth4()));
        config.GetDates().GetMonths().GetPersian().SetMonth5(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth5()));
        config.GetDates().GetMonths().GetPersian().SetMonth6(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth6()));
        config.GetDates().GetMonths().GetPersian().SetMonth7(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth7()));
        config.GetDates().GetMonths().GetPersian().SetMonth8(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth8()));
        config.GetDates().GetMonths().GetPersian().SetMonth9(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth9()));
        config.GetDates().GetMonths().GetPersian().SetMonth10(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth10()));
        config.GetDates().GetMonths().GetPersian().SetMonth11(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth11()));
        config.GetDates().GetMonths().GetPersian().SetMonth12(DisplayManager.ConvertText(config.GetDates().GetMonths().GetPersian().GetMonth12()));
        config.GetDates().GetMonths().GetGregorian().SetMonth1(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth1()));
        config.GetDates().GetMonths().GetGregorian().SetMonth2(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth2()));
        config.GetDates().GetMonths().GetGregorian().SetMonth3(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth3()));
        config.GetDates().GetMonths().GetGregorian().SetMonth4(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth4()));
        config.GetDates().GetMonths().GetGregorian().SetMonth5(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth5()));
        config.GetDates().GetMonths().GetGregorian().SetMonth6(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth6()));
        config.GetDates().GetMonths().GetGregorian().SetMonth7(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth7()));
        config.GetDates().GetMonths().GetGregorian().SetMonth8(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth8()));
        config.GetDates().GetMonths().GetGregorian().SetMonth9(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth9()));
        config.GetDates().GetMonths().GetGregorian().SetMonth10(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth10()));
        config.GetDates().GetMonths().GetGregorian().SetMonth11(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth11()));
        config.GetDates().GetMonths().GetGregorian().SetMonth12(DisplayManager.ConvertText(config.GetDates().GetMonths().GetGregorian().GetMonth12()));
        config.GetDates().GetMonths().GetHijri().SetMonth1(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth1()));
        config.GetDates().GetMonths().GetHijri().SetMonth2(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth2()));
        config.GetDates().GetMonths().GetHijri().SetMonth3(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth3()));
        config.GetDates().GetMonths().GetHijri().SetMonth4(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth4()));
        config.GetDates().GetMonths().GetHijri().SetMonth5(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth5()));
        config.GetDates().GetMonths().GetHijri().SetMonth6(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth6()));
        config.GetDates().GetMonths().GetHijri().SetMonth7(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth7()));
        config.GetDates().GetMonths().GetHijri().SetMonth8(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth8()));
        config.GetDates().GetMonths().GetHijri().SetMonth9(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth9()));
        config.GetDates().GetMonths().GetHijri().SetMonth10(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth10()));
        config.GetDates().GetMonths().GetHijri().SetMonth11(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth11()));
        config.GetDates().GetMonths().GetHijri().SetMonth12(DisplayManager.ConvertText(config.GetDates().GetMonths().GetHijri().GetMonth12()));

        // Texts Day1 through Day31, followed by the page texts grouped as menu, help, settings,
        // register, dialog and location.
        config.GetDays().SetDay1(DisplayManager.ConvertText(config.GetDays().GetDay1()));
        config.GetDays().SetDay2(DisplayManager.ConvertText(config.GetDays().GetDay2()));
        config.GetDays().SetDay3(DisplayManager.ConvertText(config.GetDays().GetDay3()));
        config.GetDays().SetDay4(DisplayManager.ConvertText(config.GetDays().GetDay4()));
        config.GetDays().SetDay5(DisplayManager.ConvertText(config.GetDays().GetDay5()));
        config.GetDays().SetDay6(DisplayManager.ConvertText(config.GetDays().GetDay6()));
        config.GetDays().SetDay7(DisplayManager.ConvertText(config.GetDays().GetDay7()));
        config.GetDays().SetDay8(DisplayManager.ConvertText(config.GetDays().GetDay8()));
        config.GetDays().SetDay9(DisplayManager.ConvertText(config.GetDays().GetDay9()));
        config.GetDays().SetDay10(DisplayManager.ConvertText(config.GetDays().GetDay10()));
        config.GetDays().SetDay11(DisplayManager.ConvertText(config.GetDays().GetDay11()));
        config.GetDays().SetDay12(DisplayManager.ConvertText(config.GetDays().GetDay12()));
        config.GetDays().SetDay13(DisplayManager.ConvertText(config.GetDays().GetDay13()));
        config.GetDays().SetDay14(DisplayManager.ConvertText(config.GetDays().GetDay14()));
        config.GetDays().SetDay15(DisplayManager.ConvertText(config.GetDays().GetDay15()));
        config.GetDays().SetDay16(DisplayManager.ConvertText(config.GetDays().GetDay16()));
        config.GetDays().SetDay17(DisplayManager.ConvertText(config.GetDays().GetDay17()));
        config.GetDays().SetDay18(DisplayManager.ConvertText(config.GetDays().GetDay18()));
        config.GetDays().SetDay19(DisplayManager.ConvertText(config.GetDays().GetDay19()));
        config.GetDays().SetDay20(DisplayManager.ConvertText(config.GetDays().GetDay20()));
        config.GetDays().SetDay21(DisplayManager.ConvertText(config.GetDays().GetDay21()));
        config.GetDays().SetDay22(DisplayManager.ConvertText(config.GetDays().GetDay22()));
        config.GetDays().SetDay23(DisplayManager.ConvertText(config.GetDays().GetDay23()));
        config.GetDays().SetDay24(DisplayManager.ConvertText(config.GetDays().GetDay24()));
        config.GetDays().SetDay25(DisplayManager.ConvertText(config.GetDays().GetDay25()));
        config.GetDays().SetDay26(DisplayManager.ConvertText(config.GetDays().GetDay26()));
        config.GetDays().SetDay27(DisplayManager.ConvertText(config.GetDays().GetDay27()));
        config.GetDays().SetDay28(DisplayManager.ConvertText(config.GetDays().GetDay28()));
        config.GetDays().SetDay29(DisplayManager.ConvertText(config.GetDays().GetDay29()));
        config.GetDays().SetDay30(DisplayManager.ConvertText(config.GetDays().GetDay30()));
        config.GetDays().SetDay31(DisplayManager.ConvertText(config.GetDays().GetDay31()));

        config.GetPages().GetMenu().SetTitle(DisplayManager.ConvertText(config.GetPages().GetMenu().GetTitle()));
        config.GetPages().GetMenu().SetToday(DisplayManager.ConvertText(config.GetPages().GetMenu().GetToday()));
        config.GetPages().GetMenu().SetSettings(DisplayManager.ConvertText(config.GetPages().GetMenu().GetSettings()));
        config.GetPages().GetMenu().SetTimes(DisplayManager.ConvertText(config.GetPages().GetMenu().GetTimes()));
        config.GetPages().GetMenu().SetExit(DisplayManager.ConvertText(config.GetPages().GetMenu().GetExit()));

        config.GetPages().GetHelp().SetTitle(DisplayManager.ConvertText(config.GetPages().GetHelp().GetTitle()));
        config.GetPages().GetHelp().SetAbout(DisplayManager.ConvertText(config.GetPages().GetHelp().GetAbout()));
        config.GetPages().GetHelp().SetVersion(DisplayManager.ConvertText(config.GetPages().GetHelp().GetVersion()));
        config.GetPages().GetHelp().SetProduct(DisplayManager.ConvertText(config.GetPages().GetHelp().GetProduct()));
        config.GetPages().GetHelp().SetCopyright(DisplayManager.ConvertText(config.GetPages().GetHelp().GetCopyright()));
        config.GetPages().GetHelp().SetText(DisplayManager.ConvertText(config.GetPages().GetHelp().GetText()));
        config.GetPages().GetHelp().SetWebsite(DisplayManager.ConvertText(config.GetPages().GetHelp().GetWebsite()));
        config.GetPages().GetHelp().SetEmail(DisplayManager.ConvertText(config.GetPages().GetHelp().GetEmail()));
        config.GetPages().GetHelp().SetThanks(DisplayManager.ConvertText(config.GetPages().GetHelp().GetThanks()));
        config.GetPages().GetHelp().SetClose(DisplayManager.ConvertText(config.GetPages().GetHelp().GetClose()));

        config.GetPages().GetSettings().SetTitle(DisplayManager.ConvertText(config.GetPages().GetSettings().GetTitle()));
        config.GetPages().GetSettings().SetLanguage(DisplayManager.ConvertText(config.GetPages().GetSettings().GetLanguage()));
        config.GetPages().GetSettings().SetEnglish(DisplayManager.ConvertText(config.GetPages().GetSettings().GetEnglish()));
        config.GetPages().GetSettings().SetPersian(DisplayManager.ConvertText(config.GetPages().GetSettings().GetPersian()));
        config.GetPages().GetSettings().SetArabic(DisplayManager.ConvertText(config.GetPages().GetSettings().GetArabic()));
        config.GetPages().GetSettings().SetCalendar(DisplayManager.ConvertText(config.GetPages().GetSettings().GetCalendar()));
        config.GetPages().GetSettings().SetPrimary(DisplayManager.ConvertText(config.GetPages().GetSettings().GetPrimary()));
        config.GetPages().GetSettings().SetSecondary(DisplayManager.ConvertText(config.GetPages().GetSettings().GetSecondary()));
        config.GetPages().GetSettings().SetExtended(DisplayManager.ConvertText(config.GetPages().GetSettings().GetExtended()));
        config.GetPages().GetSettings().SetFirstDay(DisplayManager.ConvertText(config.GetPages().GetSettings().GetFirstDay()));
        config.GetPages().GetSettings().SetWeekend(DisplayManager.ConvertText(config.GetPages().GetSettings().GetWeekend()));
        config.GetPages().GetSettings().SetDigits(DisplayManager.ConvertText(config.GetPages().GetSettings().GetDigits()));
        config.GetPages().GetSettings().SetDirection(DisplayManager.ConvertText(config.GetPages().GetSettings().GetDirection()));
        config.GetPages().GetSettings().SetByLanguage(DisplayManager.ConvertText(config.GetPages().GetSettings().GetByLanguage()));
        config.GetPages().GetSettings().SetAlways(DisplayManager.ConvertText(config.GetPages().GetSettings().GetAlways()));
        config.GetPages().GetSettings().SetOffset(DisplayManager.ConvertText(config.GetPages().GetSettings().GetOffset()));
        config.GetPages().GetSettings().SetLocation(DisplayManager.ConvertText(config.GetPages().GetSettings().GetLocation()));
        config.GetPages().GetSettings().SetSave(DisplayManager.ConvertText(config.GetPages().GetSettings().GetSave()));

        config.GetPages().GetRegister().SetCaption(DisplayManager.ConvertText(config.GetPages().GetRegister().GetCaption()));
        config.GetPages().GetRegister().SetDeviceId(DisplayManager.ConvertText(config.GetPages().GetRegister().GetDeviceId()));
        config.GetPages().GetRegister().SetCode(DisplayManager.ConvertText(config.GetPages().GetRegister().GetCode()));
        config.GetPages().GetRegister().SetOk(DisplayManager.ConvertText(config.GetPages().GetRegister().GetOk()));
        config.GetPages().GetRegister().SetCancel(DisplayManager.ConvertText(config.GetPages().GetRegister().GetCancel()));
        config.GetPages().GetRegister().SetDone(DisplayManager.ConvertText(config.GetPages().GetRegister().GetDone()));
        config.GetPages().GetRegister().SetInvalid(DisplayManager.ConvertText(config.GetPages().GetRegister().GetInvalid()));
        config.GetPages().GetRegister().SetRegistered(DisplayManager.ConvertText(config.GetPages().GetRegister().GetRegistered()));
        config.GetPages().GetRegister().SetUnregistered(DisplayManager.ConvertText(config.GetPages().GetRegister().GetUnregistered()));
        config.GetPages().GetRegister().SetTitle(DisplayManager.ConvertText(config.GetPages().GetRegister().GetTitle()));

        config.GetPages().GetDialog().SetOk(DisplayManager.ConvertText(config.GetPages().GetDialog().GetOk()));
        config.GetPages().GetDialog().SetCancel(DisplayManager.ConvertText(config.GetPages().GetDialog().GetCancel()));
        config.GetPages().GetDialog().SetYes(DisplayManager.ConvertText(config.GetPages().GetDialog().GetYes()));
        config.GetPages().GetDialog().SetNo(DisplayManager.ConvertText(config.GetPages().GetDialog().GetNo()));
        config.GetPages().GetDialog().SetBack(DisplayManager.ConvertText(config.GetPages().GetDialog().GetBack()));

        config.GetPages().GetLocation().SetTitle(DisplayManager.ConvertText(config.GetPages().GetLocation().GetTitle()));
        config.GetPages().GetLocation().SetCity(DisplayManager.ConvertText(config.GetPages().GetLocation().GetCity()));
        config.GetPages().GetLocation().SetCountry(DisplayManager.ConvertText(config.GetPages().GetLocation().GetCountry()));
        config.GetPages().GetLocation().SetSearchHeader(DisplayManager.ConvertText(config.GetPages().GetLocation().GetSearchHeader()));
        config.GetPages().GetLocation().SetSearchHint(DisplayManager.ConvertText(config.GetPages().GetLocation().GetSearchHint()));
        config.GetPages().GetLocation().SetLatitude(DisplayManager.ConvertText(config.GetPages().GetLocation().GetLatitude()));
        config.GetPages().GetLocation().SetLongitude(DisplayManager.ConvertText(config.GetPages().GetLocation().GetLongitude()));
        config.GetPages().GetLocation().SetGps(DisplayManager.ConvertText(config.GetPages().GetLocation().GetGps()));
        config.GetPages().GetLocation().SetSearching(DisplayManager.ConvertText(config.GetPages().GetLocation().GetSearching()));
        config.GetPages().GetLocation().SetNotFound(DisplayManager.ConvertText(config.GetPages().GetLocation().GetNotFound()));
        config.GetPages().GetLocation().SetNoGps(DisplayManager.ConvertText(config.GetPages().GetLocation().GetNoGps()));
        config.GetPages().GetLocation().SetWaitingGps(DisplayManager.ConvertText(config.GetPages().GetLocation().GetWaitingGps()));
        config.GetPages().GetLocation().SetTimeZone(DisplayManager.ConvertText(config.GetPages().GetLocation().GetTimeZone()));
        config.GetPages().GetLocation().SetDefault(DisplayManager.ConvertText(config.GetPages().GetLocation().GetDefault()));
        config.GetPages().GetLocation().SetSelect(DisplayManager.ConvertText(config.GetPages().GetLocation().GetSelect()));
        config.GetPages().GetLocation().SetCancel(DisplayManager.ConvertText(config.GetPages().GetLocation().GetCancel()));
        config.GetPages().GetLocation().SetOk(DisplayManager.ConvertText(config.GetPages().GetLocation().GetOk()));
    }

    /// <summary>
    /// Shapes the text with TextCodec, swaps two strings, makes two one-way replacements and
    /// finally puts the result into visual order; the replacements therefore act on shaped text
    /// before reordering.
    /// </summary>
    private static string ConvertText(string text)
    {
        text = TextCodec.Shape(text);
        // These four replacements swap two strings through two temporary ones. Calling the
        // StringTable values A, B, C and D in order of use, A becomes B and C becomes D, then B
        // becomes C and D becomes A, so each original A ends as C and each original C as A. Any B
        // or D already present in the text also ends as C or A.
        text = text.Replace(StringTable.Get(196017511), StringTable.Get(196017535));
        text = text.Replace(StringTable.Get(196017481), StringTable.Get(196017473));
        text = text.Replace(StringTable.Get(196017535), StringTable.Get(196017481));
        text = text.Replace(StringTable.Get(196017473), StringTable.Get(196017511));
        // Applied after the swap, so these two see its result.
        text = text.Replace(StringTable.Get(196017499), StringTable.Get(196017490));
        text = text.Replace(StringTable.Get(196017453), StringTable.Get(196017444));
        // Reordering comes last, after every replacement.
        text = TextCodec.ToVisualOrder(text);
        return text;
    }

    #endregion

    #region Numbers

    /// <summary>
    /// int.ToString formats with the current culture; example: 25 becomes "25", which then goes
    /// through digit conversion only when NeedsDigitConversion is true.
    /// </summary>
    public static string FormatNumber(int number)
    {
        return DisplayManager.LocalizeText(number.ToString());
    }

    /// <summary>
    /// Changes only digits, through DateFormatter.ToLocalDigits, and only when the active date
    /// configuration and language call for it; otherwise the text comes back unchanged.
    /// </summary>
    public static string LocalizeText(string text)
    {
        if (DisplayManager.Settings.NeedsDigitConversion())
            text = DateFormatter.ToLocalDigits(text);
        return text;
    }

    /// <summary>
    /// Digits are converted first, then two StringTable markers are replaced with the AM or PM text
    /// from Config. With NeedsTextReversal true, a label holding the AM marker becomes the AM text,
    /// a StringTable separator and the rest of the label trimmed; otherwise the marker is replaced
    /// where it stands. Example with marker M: "10:30 M" becomes AM text, separator, "10:30" in the
    /// first case and "10:30 " plus the AM text in the second. A null text reaching Contains throws
    /// NullReferenceException.
    /// </summary>
    public static string LocalizeLabel(string text)
    {
        if (DisplayManager.Settings.NeedsDigitConversion())
            text = DateFormatter.ToLocalDigits(text);
        if (DisplayManager.Settings.NeedsTextReversal())
        {
            if (text.Contains(StringTable.Get(196017471)))
                text = DisplayManager.Config.GetDates().GetAM() + StringTable.Get(196017073) + text.Replace(StringTable.Get(196017471), string.Empty).Trim();
            // The PM check runs on the result of the AM step, so a label holding both markers is
            // rewritten twice.
            if (text.Contains(StringTable.Get(196017462)))
                text = DisplayManager.Config.GetDates().GetPM() + StringTable.Get(196017073) + text.Replace(StringTable.Get(196017462), string.Empty).Trim();
        }
        else
        {
            if (text.Contains(StringTable.Get(196017471)))
                text = text.Replace(StringTable.Get(196017471), DisplayManager.Config.GetDates().GetAM());
            if (text.Contains(StringTable.Get(196017462)))
                text = text.Replace(StringTable.Get(196017462), DisplayManager.Config.GetDates().GetPM());
        }
        return text;
    }

    #endregion

    #region Device

    /// <summary>
    /// Reads the primary screen's pixel size and returns the kind whose width and height match
    /// exactly; any other size, such as 480x320 or 1024x768, gives Unknown. Example: 400x240 gives
    /// Device_Landscape_400x240 while 240x400 gives Device_Portrait_240x400. The bounds are read at
    /// each call, so the result reflects the screen at that moment.
    /// </summary>
    public static DisplayManager.LayoutKind DetectLayout()
    {
        int width, height;
        DisplayManager.LayoutKind kind;
        Rectangle bounds = Screen.PrimaryScreen.Bounds;
        width = bounds.Width;
        height = Screen.PrimaryScreen.Bounds.Height;
        kind = DisplayManager.LayoutKind.Unknown;
        if (width == 240 && height == 240)
        {
            kind = LayoutKind.Device_Portrait_240x240;
        }
        else if (width == 240 && height == 320)
        {
            kind = LayoutKind.Device_Portrait_240x320;
        }
        else if (width == 240 && height == 400)
        {
            kind = LayoutKind.Device_Portrait_240x400;
        }
        else if (width == 320 && height == 240)
        {
            kind = LayoutKind.Device_Landscape_320x240;
        }
        else if (width == 320 && height == 320)
        {
            kind = LayoutKind.Device_Portrait_320x320;
        }
        else if (width == 400 && height == 240)
        {
            kind = LayoutKind.Device_Landscape_400x240;
        }
        else if (width == 480 && height == 480)
        {
            kind = LayoutKind.Desktop_Square_480x480;
        }
        else if (width == 480 && height == 640)
        {
            kind = LayoutKind.Desktop_Portrait_480x640;
        }
        else if (width == 480 && height == 800)
        {
            kind = LayoutKind.Desktop_Portrait_480x800;
        }
        else if (width == 640 && height == 480)
        {
            kind = LayoutKind.Desktop_Landscape_640x480;
        }
        else if (width == 800 && height == 480)
        {
            kind = LayoutKind.Desktop_Landscape_Iran_800x480;
        }
        return kind;
    }

    /// <summary>
    /// True for the five Desktop kinds (480x480, 480x640, 480x800, 640x480, 800x480) and false for
    /// Unknown and the six Device kinds; ApplyLayout stores the result in
    /// AssetCache.useHighDensity. It detects the screen again instead of reading CurrentLayout.
    /// </summary>
    public static bool IsWideLayout()
    {
        bool result = false;
        switch (DetectLayout())
        {
            case DisplayManager.LayoutKind.Unknown:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x240:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x320:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x400:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Landscape_320x240:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_320x320:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Landscape_400x240:
                result = false;
                break;
            case DisplayManager.LayoutKind.Desktop_Square_480x480:
                result = true;
                break;
            case DisplayManager.LayoutKind.Desktop_Portrait_480x640:
                result = true;
                break;
            case DisplayManager.LayoutKind.Desktop_Portrait_480x800:
                result = true;
                break;
            case DisplayManager.LayoutKind.Desktop_Landscape_640x480:
                result = true;
                break;
            case DisplayManager.LayoutKind.Desktop_Landscape_Iran_800x480:
                result = true;
                break;
        }
        return result;
    }

    /// <summary>
    /// True exactly for the four kinds wider than tall (320x240, 400x240, 640x480 and 800x480);
    /// squares, portrait sizes and Unknown give false. Like IsWideLayout it detects the screen
    /// again on each call.
    /// </summary>
    public static bool IsLandscapeLayout()
    {
        bool result = false;
        switch (DetectLayout())
        {
            case DisplayManager.LayoutKind.Unknown:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x240:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x320:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_240x400:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Landscape_320x240:
                result = true;
                break;
            case DisplayManager.LayoutKind.Device_Portrait_320x320:
                result = false;
                break;
            case DisplayManager.LayoutKind.Device_Landscape_400x240:
                result = true;
                break;
            case DisplayManager.LayoutKind.Desktop_Square_480x480:
                result = false;
                break;
            case DisplayManager.LayoutKind.Desktop_Portrait_480x640:
                result = false;
                break;
            case DisplayManager.LayoutKind.Desktop_Portrait_480x800:
                result = false;
                break;
            case DisplayManager.LayoutKind.Desktop_Landscape_640x480:
                result = true;
                break;
            case DisplayManager.LayoutKind.Desktop_Landscape_Iran_800x480:
                result = true;
                break;
        }
        return result;
    }

    #endregion

    #region E

    /// <summary>
    /// Unknown is value 0, the enum's default. The declared order is not the order DetectLayout
    /// tests: 400x240 is declared before 320x320, so the numeric values do not follow screen size.
    /// </summary>
    public enum LayoutKind
    {
        Unknown,
        Device_Portrait_240x240,
        Device_Portrait_240x320,
        Device_Portrait_240x400,
        Device_Landscape_320x240,
        Device_Landscape_400x240,
        Device_Portrait_320x320,
        Desktop_Square_480x480,
        Desktop_Portrait_480x640,
        Desktop_Portrait_480x800,
        Desktop_Landscape_640x480,
        Desktop_Landscape_Iran_800x480
    }

    #endregion
}
