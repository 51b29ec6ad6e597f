using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class DisplayManager
{
    public DisplayManager()
    {
    }

    #region Variables

    public static bool UseDefaults = false;
    public static SettingsBundle Settings = new SettingsBundle();
    public static ConfigData Config = new ConfigData();
    public static LayoutBase CurrentScreen = null;
    public static DisplayManager.LayoutKind CurrentLayout = DisplayManager.LayoutKind.Unknown;
    public static bool NeedsRecreate = false;

    #endregion

    #region Settings

    public static void LoadSettings()
    {
        try
        {
            Settings = SettingsBundle.LoadFromArchive(AssetCache.GetAppDirectory() + StringTable.Get(196017580));
            if (!UseDefaults)
                Settings.GetGeneral().aro(SettingsBundle.ViewMode.None);
        }
        catch
        {
            Settings = new SettingsBundle();
        }
    }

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

    public static bool ReloadConfig()
    {
        bool flag = false;
        if (null == DisplayManager.Config || DisplayManager.Config.GetInfo().GetName() != DisplayManager.Settings.GetGeneral().aro().ToString())
        {
            try
            {
                DisplayManager.Config = ConfigData.Load(AssetCache.GetAppDirectory() + StringTable.Get(196017551) + DisplayManager.Settings.GetGeneral().aro().ToString() + StringTable.Get(196017515));
                if (DisplayManager.Settings.GetGeneral().aro() == SettingsBundle.Language.Arabic || DisplayManager.Settings.GetGeneral().aro() == SettingsBundle.Language.Persian)
                    DisplayManager.ConvertConfigTexts(DisplayManager.Config);
            }
            catch
            {
                DisplayManager.Config = new ConfigData();
                DisplayManager.Settings.GetGeneral().aro(SettingsBundle.Language.English);
            }
            flag = true;
        }
        return flag;
    }

    internal static void ChangeLanguage(SettingsBundle.Language language)
    {
        bool previousDirection = DisplayManager.Config.GetInfo().IsRightToLeft();
        if (language != DisplayManager.Settings.GetGeneral().aro())
        {
            DisplayManager.Settings.GetGeneral().aro(language);
            DisplayManager.ReloadConfig();
            if (previousDirection != DisplayManager.Config.GetInfo().IsRightToLeft())
            {
                DisplayManager.CurrentLayout = DisplayManager.LayoutKind.Unknown;
                AssetCache.DisposeAllFonts();
                DisplayManager.ApplyLayout(false);
            }
            CalendarState.ApplyCalendarType();
            CalendarState.RecalculateDate();
            PanelManager.RefreshAll();
        }
    }

    #endregion

    #region View

    public static void SetCurrentScreen(LayoutBase screen)
    {
        DisplayManager.CurrentScreen = screen;
    }

    public static LayoutBase GetCurrentScreen()
    {
        if (DisplayManager.NeedsRecreate && DisplayManager.CurrentScreen == null)
            DisplayManager.CurrentScreen = DisplayManager.CreateScreen(DisplayManager.CurrentLayout);
        DisplayManager.NeedsRecreate = false;
        return DisplayManager.CurrentScreen;
    }

    public static void RefreshLayout()
    {
        DisplayManager.ApplyLayout(true);
    }

    public static void ApplyLayout(bool redraw)
    {
        DisplayManager.LayoutKind kind = DisplayManager.DetectLayout();
        if (DisplayManager.GetCurrentScreen() != null && kind != DisplayManager.CurrentLayout)
            DisplayManager.GetCurrentScreen().Dispose();

        if (kind != DisplayManager.CurrentLayout)
        {
            LayoutBase.bpp = DisplayManager.Config.GetInfo().IsRightToLeft();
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

    private static void ConvertConfigTexts(ConfigData config)
    {
        config.GetInfo().SetName(DisplayManager.ConvertText(config.GetInfo().GetName()));
        config.GetInfo().SetNativeName(DisplayManager.ConvertText(config.GetInfo().GetNativeName()));
        config.GetInfo().SetAuthor(DisplayManager.ConvertText(config.GetInfo().GetAuthor()));
        config.GetInfo().SetVersion(DisplayManager.ConvertText(config.GetInfo().GetVersion()));
        config.GetInfo().SetCopyright(DisplayManager.ConvertText(config.GetInfo().GetCopyright()));
        config.GetInfo().SetWebsite(DisplayManager.ConvertText(config.GetInfo().GetWebsite()));
        config.GetInfo().SetEmail(DisplayManager.ConvertText(config.GetInfo().GetEmail()));
        config.GetInfo().SetFont(DisplayManager.ConvertText(config.GetInfo().GetFont()));
        config.GetInfo().SetTranslator(DisplayManager.ConvertText(config.GetInfo().GetTranslator()));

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

        config.GetPages().GetMenu().awe(DisplayManager.ConvertText(config.GetPages().GetMenu().awe()));
        config.GetPages().GetMenu().awf(DisplayManager.ConvertText(config.GetPages().GetMenu().awf()));
        config.GetPages().GetMenu().awg(DisplayManager.ConvertText(config.GetPages().GetMenu().awg()));
        config.GetPages().GetMenu().awh(DisplayManager.ConvertText(config.GetPages().GetMenu().awh()));
        config.GetPages().GetMenu().awi(DisplayManager.ConvertText(config.GetPages().GetMenu().awi()));

        config.GetPages().GetHelp().awt(DisplayManager.ConvertText(config.GetPages().GetHelp().awt()));
        config.GetPages().GetHelp().awu(DisplayManager.ConvertText(config.GetPages().GetHelp().awu()));
        config.GetPages().GetHelp().awv(DisplayManager.ConvertText(config.GetPages().GetHelp().awv()));
        config.GetPages().GetHelp().aww(DisplayManager.ConvertText(config.GetPages().GetHelp().aww()));
        config.GetPages().GetHelp().awx(DisplayManager.ConvertText(config.GetPages().GetHelp().awx()));
        config.GetPages().GetHelp().awy(DisplayManager.ConvertText(config.GetPages().GetHelp().awy()));
        config.GetPages().GetHelp().awz(DisplayManager.ConvertText(config.GetPages().GetHelp().awz()));
        config.GetPages().GetHelp().axa(DisplayManager.ConvertText(config.GetPages().GetHelp().axa()));
        config.GetPages().GetHelp().axb(DisplayManager.ConvertText(config.GetPages().GetHelp().axb()));
        config.GetPages().GetHelp().axc(DisplayManager.ConvertText(config.GetPages().GetHelp().axc()));

        config.GetPages().GetSettings().axv(DisplayManager.ConvertText(config.GetPages().GetSettings().axv()));
        config.GetPages().GetSettings().axw(DisplayManager.ConvertText(config.GetPages().GetSettings().axw()));
        config.GetPages().GetSettings().axx(DisplayManager.ConvertText(config.GetPages().GetSettings().axx()));
        config.GetPages().GetSettings().axy(DisplayManager.ConvertText(config.GetPages().GetSettings().axy()));
        config.GetPages().GetSettings().axz(DisplayManager.ConvertText(config.GetPages().GetSettings().axz()));
        config.GetPages().GetSettings().aya(DisplayManager.ConvertText(config.GetPages().GetSettings().aya()));
        config.GetPages().GetSettings().ayb(DisplayManager.ConvertText(config.GetPages().GetSettings().ayb()));
        config.GetPages().GetSettings().ayc(DisplayManager.ConvertText(config.GetPages().GetSettings().ayc()));
        config.GetPages().GetSettings().ayd(DisplayManager.ConvertText(config.GetPages().GetSettings().ayd()));
        config.GetPages().GetSettings().aye(DisplayManager.ConvertText(config.GetPages().GetSettings().aye()));
        config.GetPages().GetSettings().ayf(DisplayManager.ConvertText(config.GetPages().GetSettings().ayf()));
        config.GetPages().GetSettings().ayg(DisplayManager.ConvertText(config.GetPages().GetSettings().ayg()));
        config.GetPages().GetSettings().ayh(DisplayManager.ConvertText(config.GetPages().GetSettings().ayh()));
        config.GetPages().GetSettings().ayi(DisplayManager.ConvertText(config.GetPages().GetSettings().ayi()));
        config.GetPages().GetSettings().ayj(DisplayManager.ConvertText(config.GetPages().GetSettings().ayj()));
        config.GetPages().GetSettings().ayk(DisplayManager.ConvertText(config.GetPages().GetSettings().ayk()));
        config.GetPages().GetSettings().ayl(DisplayManager.ConvertText(config.GetPages().GetSettings().ayl()));
        config.GetPages().GetSettings().aym(DisplayManager.ConvertText(config.GetPages().GetSettings().aym()));

        config.GetPages().GetRegister().azh(DisplayManager.ConvertText(config.GetPages().GetRegister().azh()));
        config.GetPages().GetRegister().azi(DisplayManager.ConvertText(config.GetPages().GetRegister().azi()));
        config.GetPages().GetRegister().azj(DisplayManager.ConvertText(config.GetPages().GetRegister().azj()));
        config.GetPages().GetRegister().azk(DisplayManager.ConvertText(config.GetPages().GetRegister().azk()));
        config.GetPages().GetRegister().azl(DisplayManager.ConvertText(config.GetPages().GetRegister().azl()));
        config.GetPages().GetRegister().azm(DisplayManager.ConvertText(config.GetPages().GetRegister().azm()));
        config.GetPages().GetRegister().azn(DisplayManager.ConvertText(config.GetPages().GetRegister().azn()));
        config.GetPages().GetRegister().azo(DisplayManager.ConvertText(config.GetPages().GetRegister().azo()));
        config.GetPages().GetRegister().azp(DisplayManager.ConvertText(config.GetPages().GetRegister().azp()));
        config.GetPages().GetRegister().azq(DisplayManager.ConvertText(config.GetPages().GetRegister().azq()));

        config.GetPages().GetDialog().ays(DisplayManager.ConvertText(config.GetPages().GetDialog().ays()));
        config.GetPages().GetDialog().ayt(DisplayManager.ConvertText(config.GetPages().GetDialog().ayt()));
        config.GetPages().GetDialog().ayu(DisplayManager.ConvertText(config.GetPages().GetDialog().ayu()));
        config.GetPages().GetDialog().ayv(DisplayManager.ConvertText(config.GetPages().GetDialog().ayv()));
        config.GetPages().GetDialog().ayw(DisplayManager.ConvertText(config.GetPages().GetDialog().ayw()));

        config.GetPages().GetLocation().bai(DisplayManager.ConvertText(config.GetPages().GetLocation().bai()));
        config.GetPages().GetLocation().baj(DisplayManager.ConvertText(config.GetPages().GetLocation().baj()));
        config.GetPages().GetLocation().bak(DisplayManager.ConvertText(config.GetPages().GetLocation().bak()));
        config.GetPages().GetLocation().bal(DisplayManager.ConvertText(config.GetPages().GetLocation().bal()));
        config.GetPages().GetLocation().bam(DisplayManager.ConvertText(config.GetPages().GetLocation().bam()));
        config.GetPages().GetLocation().ban(DisplayManager.ConvertText(config.GetPages().GetLocation().ban()));
        config.GetPages().GetLocation().bao(DisplayManager.ConvertText(config.GetPages().GetLocation().bao()));
        config.GetPages().GetLocation().bap(DisplayManager.ConvertText(config.GetPages().GetLocation().bap()));
        config.GetPages().GetLocation().baq(DisplayManager.ConvertText(config.GetPages().GetLocation().baq()));
        config.GetPages().GetLocation().bar(DisplayManager.ConvertText(config.GetPages().GetLocation().bar()));
        config.GetPages().GetLocation().bas(DisplayManager.ConvertText(config.GetPages().GetLocation().bas()));
        config.GetPages().GetLocation().bat(DisplayManager.ConvertText(config.GetPages().GetLocation().bat()));
        config.GetPages().GetLocation().bau(DisplayManager.ConvertText(config.GetPages().GetLocation().bau()));
        config.GetPages().GetLocation().bav(DisplayManager.ConvertText(config.GetPages().GetLocation().bav()));
        config.GetPages().GetLocation().baw(DisplayManager.ConvertText(config.GetPages().GetLocation().baw()));
        config.GetPages().GetLocation().bax(DisplayManager.ConvertText(config.GetPages().GetLocation().bax()));
        config.GetPages().GetLocation().bay(DisplayManager.ConvertText(config.GetPages().GetLocation().bay()));
    }

    private static string ConvertText(string text)
    {
        text = TextCodec.akc(text);
        text = text.Replace(StringTable.Get(196017511), StringTable.Get(196017535));
        text = text.Replace(StringTable.Get(196017481), StringTable.Get(196017473));
        text = text.Replace(StringTable.Get(196017535), StringTable.Get(196017481));
        text = text.Replace(StringTable.Get(196017473), StringTable.Get(196017511));
        text = text.Replace(StringTable.Get(196017499), StringTable.Get(196017490));
        text = text.Replace(StringTable.Get(196017453), StringTable.Get(196017444));
        text = TextCodec.akd(text);
        return text;
    }

    #endregion

    #region Numbers

    public static string FormatNumber(int number)
    {
        return DisplayManager.LocalizeText(number.ToString());
    }

    public static string LocalizeText(string text)
    {
        if (DisplayManager.Settings.NeedsDigitConversion())
            text = DateFormatter.amd(text);
        return text;
    }

    public static string LocalizeLabel(string text)
    {
        if (DisplayManager.Settings.NeedsDigitConversion())
            text = DateFormatter.amd(text);
        if (DisplayManager.Settings.NeedsTextReversal())
        {
            if (text.Contains(StringTable.Get(196017471)))
                text = DisplayManager.Config.GetDates().GetAM() + StringTable.Get(196017073) + text.Replace(StringTable.Get(196017471), string.Empty).Trim();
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
