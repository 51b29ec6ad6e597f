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
        if (null == DisplayManager.Config || DisplayManager.Config.ahw().amr() != DisplayManager.Settings.GetGeneral().aro().ToString())
        {
            try
            {
                DisplayManager.Config = ConfigData.ahw(AssetCache.GetAppDirectory() + StringTable.Get(196017551) + DisplayManager.Settings.GetGeneral().aro().ToString() + StringTable.Get(196017515));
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
        bool previousDirection = DisplayManager.Config.ahw().dan();
        if (language != DisplayManager.Settings.GetGeneral().aro())
        {
            DisplayManager.Settings.GetGeneral().aro(language);
            DisplayManager.ReloadConfig();
            if (previousDirection != DisplayManager.Config.ahw().dan())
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
            LayoutBase.bpp = DisplayManager.Config.ahw().dan();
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
        config.ahw().amr(DisplayManager.ConvertText(config.ahw().amr()));
        config.ahw().ams(DisplayManager.ConvertText(config.ahw().ams()));
        config.ahw().amt(DisplayManager.ConvertText(config.ahw().amt()));
        config.ahw().amu(DisplayManager.ConvertText(config.ahw().amu()));
        config.ahw().amv(DisplayManager.ConvertText(config.ahw().amv()));
        config.ahw().amw(DisplayManager.ConvertText(config.ahw().amw()));
        config.ahw().amx(DisplayManager.ConvertText(config.ahw().amx()));
        config.ahw().amy(DisplayManager.ConvertText(config.ahw().amy()));
        config.ahw().amz(DisplayManager.ConvertText(config.ahw().amz()));

        config.czo().ano(DisplayManager.ConvertText(config.czo().ano()));
        config.czo().anp(DisplayManager.ConvertText(config.czo().anp()));
        config.czo().anq(DisplayManager.ConvertText(config.czo().anq()));
        config.czo().anr(DisplayManager.ConvertText(config.czo().anr()));
        config.czo().ans(DisplayManager.ConvertText(config.czo().ans()));
        config.czo().ant(DisplayManager.ConvertText(config.czo().ant()));
        config.czo().anu(DisplayManager.ConvertText(config.czo().anu()));
        config.czo().anv(DisplayManager.ConvertText(config.czo().anv()));
        config.czo().anw(DisplayManager.ConvertText(config.czo().anw()));
        config.czo().anx(DisplayManager.ConvertText(config.czo().anx()));
        config.czo().any(DisplayManager.ConvertText(config.czo().any()));

        config.czo().dao().asy(DisplayManager.ConvertText(config.czo().dao().asy()));
        config.czo().dao().asz(DisplayManager.ConvertText(config.czo().dao().asz()));
        config.czo().dao().ata(DisplayManager.ConvertText(config.czo().dao().ata()));
        config.czo().dao().atb(DisplayManager.ConvertText(config.czo().dao().atb()));
        config.czo().dao().atc(DisplayManager.ConvertText(config.czo().dao().atc()));
        config.czo().dao().atd(DisplayManager.ConvertText(config.czo().dao().atd()));
        config.czo().dao().ate(DisplayManager.ConvertText(config.czo().dao().ate()));
        config.czo().dao().atf(DisplayManager.ConvertText(config.czo().dao().atf()));
        config.czo().dao().atg(DisplayManager.ConvertText(config.czo().dao().atg()));
        config.czo().dao().ath(DisplayManager.ConvertText(config.czo().dao().ath()));
        config.czo().dao().ati(DisplayManager.ConvertText(config.czo().dao().ati()));
        config.czo().dao().atj(DisplayManager.ConvertText(config.czo().dao().atj()));
        config.czo().dao().atk(DisplayManager.ConvertText(config.czo().dao().atk()));

        config.czo().dap().atu(DisplayManager.ConvertText(config.czo().dap().atu()));
        config.czo().dap().atv(DisplayManager.ConvertText(config.czo().dap().atv()));
        config.czo().dap().atw(DisplayManager.ConvertText(config.czo().dap().atw()));
        config.czo().dap().atx(DisplayManager.ConvertText(config.czo().dap().atx()));
        config.czo().dap().aty(DisplayManager.ConvertText(config.czo().dap().aty()));
        config.czo().dap().atz(DisplayManager.ConvertText(config.czo().dap().atz()));
        config.czo().dap().aua(DisplayManager.ConvertText(config.czo().dap().aua()));
        config.czo().dap().aub(DisplayManager.ConvertText(config.czo().dap().aub()));
        config.czo().dap().auc(DisplayManager.ConvertText(config.czo().dap().auc()));

        config.czp().aol(DisplayManager.ConvertText(config.czp().aol()));
        config.czp().aom(DisplayManager.ConvertText(config.czp().aom()));
        config.czp().aon(DisplayManager.ConvertText(config.czp().aon()));
        config.czp().aoo(DisplayManager.ConvertText(config.czp().aoo()));
        config.czp().aop(DisplayManager.ConvertText(config.czp().aop()));
        config.czp().aoq(DisplayManager.ConvertText(config.czp().aoq()));
        config.czp().aos(DisplayManager.ConvertText(config.czp().aos()));
        config.czp().aor(DisplayManager.ConvertText(config.czp().aor()));
        config.czp().aot(DisplayManager.ConvertText(config.czp().aot()));
        config.czp().aou(DisplayManager.ConvertText(config.czp().aou()));

        config.czp().daq().auu().auk(DisplayManager.ConvertText(config.czp().daq().auu().auk()));
        config.czp().daq().auu().aul(DisplayManager.ConvertText(config.czp().daq().auu().aul()));
        config.czp().daq().auu().aum(DisplayManager.ConvertText(config.czp().daq().auu().aum()));
        config.czp().daq().auu().aun(DisplayManager.ConvertText(config.czp().daq().auu().aun()));
        config.czp().daq().auu().auo(DisplayManager.ConvertText(config.czp().daq().auu().auo()));
        config.czp().daq().auu().aup(DisplayManager.ConvertText(config.czp().daq().auu().aup()));
        config.czp().daq().auu().auq(DisplayManager.ConvertText(config.czp().daq().auu().auq()));
        config.czp().daq().aut().auk(DisplayManager.ConvertText(config.czp().daq().aut().auk()));
        config.czp().daq().aut().aul(DisplayManager.ConvertText(config.czp().daq().aut().aul()));
        config.czp().daq().aut().aum(DisplayManager.ConvertText(config.czp().daq().aut().aum()));
        config.czp().daq().aut().aun(DisplayManager.ConvertText(config.czp().daq().aut().aun()));
        config.czp().daq().aut().auo(DisplayManager.ConvertText(config.czp().daq().aut().auo()));
        config.czp().daq().aut().aup(DisplayManager.ConvertText(config.czp().daq().aut().aup()));
        config.czp().daq().aut().auq(DisplayManager.ConvertText(config.czp().daq().aut().auq()));

        config.czp().dar().avw().avh(DisplayManager.ConvertText(config.czp().dar().avw().avh()));
        config.czp().dar().avw().avi(DisplayManager.ConvertText(config.czp().dar().avw().avi()));
        config.czp().dar().avw().avj(DisplayManager.ConvertText(config.czp().dar().avw().avj()));
        config.czp().dar().avw().avk(DisplayManager.ConvertText(config.czp().dar().avw().avk()));
        config.czp().dar().avw().avl(DisplayManager.ConvertText(config.czp().dar().avw().avl()));
        config.czp().dar().avw().avm(DisplayManager.ConvertText(config.czp().dar().avw().avm()));
        config.czp().dar().avw().avn(DisplayManager.ConvertText(config.czp().dar().avw().avn()));
        config.czp().dar().avw().avo(DisplayManager.ConvertText(config.czp().dar().avw().avo()));
        config.czp().dar().avw().avp(DisplayManager.ConvertText(config.czp().dar().avw().avp()));
        config.czp().dar().avw().avq(DisplayManager.ConvertText(config.czp().dar().avw().avq()));
        config.czp().dar().avw().avr(DisplayManager.ConvertText(config.czp().dar().avw().avr()));
        config.czp().dar().avw().avs(DisplayManager.ConvertText(config.czp().dar().avw().avs()));
        config.czp().dar().avx().avh(DisplayManager.ConvertText(config.czp().dar().avx().avh()));
        config.czp().dar().avx().avi(DisplayManager.ConvertText(config.czp().dar().avx().avi()));
        config.czp().dar().avx().avj(DisplayManager.ConvertText(config.czp().dar().avx().avj()));
        config.czp().dar().avx().avk(DisplayManager.ConvertText(config.czp().dar().avx().avk()));
        config.czp().dar().avx().avl(DisplayManager.ConvertText(config.czp().dar().avx().avl()));
        config.czp().dar().avx().avm(DisplayManager.ConvertText(config.czp().dar().avx().avm()));
        config.czp().dar().avx().avn(DisplayManager.ConvertText(config.czp().dar().avx().avn()));
        config.czp().dar().avx().avo(DisplayManager.ConvertText(config.czp().dar().avx().avo()));
        config.czp().dar().avx().avp(DisplayManager.ConvertText(config.czp().dar().avx().avp()));
        config.czp().dar().avx().avq(DisplayManager.ConvertText(config.czp().dar().avx().avq()));
        config.czp().dar().avx().avr(DisplayManager.ConvertText(config.czp().dar().avx().avr()));
        config.czp().dar().avx().avs(DisplayManager.ConvertText(config.czp().dar().avx().avs()));
        config.czp().dar().avy().avh(DisplayManager.ConvertText(config.czp().dar().avy().avh()));
        config.czp().dar().avy().avi(DisplayManager.ConvertText(config.czp().dar().avy().avi()));
        config.czp().dar().avy().avj(DisplayManager.ConvertText(config.czp().dar().avy().avj()));
        config.czp().dar().avy().avk(DisplayManager.ConvertText(config.czp().dar().avy().avk()));
        config.czp().dar().avy().avl(DisplayManager.ConvertText(config.czp().dar().avy().avl()));
        config.czp().dar().avy().avm(DisplayManager.ConvertText(config.czp().dar().avy().avm()));
        config.czp().dar().avy().avn(DisplayManager.ConvertText(config.czp().dar().avy().avn()));
        config.czp().dar().avy().avo(DisplayManager.ConvertText(config.czp().dar().avy().avo()));
        config.czp().dar().avy().avp(DisplayManager.ConvertText(config.czp().dar().avy().avp()));
        config.czp().dar().avy().avq(DisplayManager.ConvertText(config.czp().dar().avy().avq()));
        config.czp().dar().avy().avr(DisplayManager.ConvertText(config.czp().dar().avy().avr()));
        config.czp().dar().avy().avs(DisplayManager.ConvertText(config.czp().dar().avy().avs()));

        config.czq().aqh(DisplayManager.ConvertText(config.czq().aqh()));
        config.czq().aqi(DisplayManager.ConvertText(config.czq().aqi()));
        config.czq().aqj(DisplayManager.ConvertText(config.czq().aqj()));
        config.czq().aqk(DisplayManager.ConvertText(config.czq().aqk()));
        config.czq().aql(DisplayManager.ConvertText(config.czq().aql()));
        config.czq().aqm(DisplayManager.ConvertText(config.czq().aqm()));
        config.czq().aqn(DisplayManager.ConvertText(config.czq().aqn()));
        config.czq().aqo(DisplayManager.ConvertText(config.czq().aqo()));
        config.czq().aqp(DisplayManager.ConvertText(config.czq().aqp()));
        config.czq().aqq(DisplayManager.ConvertText(config.czq().aqq()));
        config.czq().aqr(DisplayManager.ConvertText(config.czq().aqr()));
        config.czq().aqs(DisplayManager.ConvertText(config.czq().aqs()));
        config.czq().aqt(DisplayManager.ConvertText(config.czq().aqt()));
        config.czq().aqu(DisplayManager.ConvertText(config.czq().aqu()));
        config.czq().aqv(DisplayManager.ConvertText(config.czq().aqv()));
        config.czq().aqw(DisplayManager.ConvertText(config.czq().aqw()));
        config.czq().aqx(DisplayManager.ConvertText(config.czq().aqx()));
        config.czq().aqy(DisplayManager.ConvertText(config.czq().aqy()));
        config.czq().aqz(DisplayManager.ConvertText(config.czq().aqz()));
        config.czq().ara(DisplayManager.ConvertText(config.czq().ara()));
        config.czq().arb(DisplayManager.ConvertText(config.czq().arb()));
        config.czq().arc(DisplayManager.ConvertText(config.czq().arc()));
        config.czq().ard(DisplayManager.ConvertText(config.czq().ard()));
        config.czq().are(DisplayManager.ConvertText(config.czq().are()));
        config.czq().arf(DisplayManager.ConvertText(config.czq().arf()));
        config.czq().arg(DisplayManager.ConvertText(config.czq().arg()));
        config.czq().arh(DisplayManager.ConvertText(config.czq().arh()));
        config.czq().ari(DisplayManager.ConvertText(config.czq().ari()));
        config.czq().arj(DisplayManager.ConvertText(config.czq().arj()));
        config.czq().ark(DisplayManager.ConvertText(config.czq().ark()));
        config.czq().arl(DisplayManager.ConvertText(config.czq().arl()));

        config.czr().apb().awe(DisplayManager.ConvertText(config.czr().apb().awe()));
        config.czr().apb().awf(DisplayManager.ConvertText(config.czr().apb().awf()));
        config.czr().apb().awg(DisplayManager.ConvertText(config.czr().apb().awg()));
        config.czr().apb().awh(DisplayManager.ConvertText(config.czr().apb().awh()));
        config.czr().apb().awi(DisplayManager.ConvertText(config.czr().apb().awi()));

        config.czr().das().awt(DisplayManager.ConvertText(config.czr().das().awt()));
        config.czr().das().awu(DisplayManager.ConvertText(config.czr().das().awu()));
        config.czr().das().awv(DisplayManager.ConvertText(config.czr().das().awv()));
        config.czr().das().aww(DisplayManager.ConvertText(config.czr().das().aww()));
        config.czr().das().awx(DisplayManager.ConvertText(config.czr().das().awx()));
        config.czr().das().awy(DisplayManager.ConvertText(config.czr().das().awy()));
        config.czr().das().awz(DisplayManager.ConvertText(config.czr().das().awz()));
        config.czr().das().axa(DisplayManager.ConvertText(config.czr().das().axa()));
        config.czr().das().axb(DisplayManager.ConvertText(config.czr().das().axb()));
        config.czr().das().axc(DisplayManager.ConvertText(config.czr().das().axc()));

        config.czr().dat().axv(DisplayManager.ConvertText(config.czr().dat().axv()));
        config.czr().dat().axw(DisplayManager.ConvertText(config.czr().dat().axw()));
        config.czr().dat().axx(DisplayManager.ConvertText(config.czr().dat().axx()));
        config.czr().dat().axy(DisplayManager.ConvertText(config.czr().dat().axy()));
        config.czr().dat().axz(DisplayManager.ConvertText(config.czr().dat().axz()));
        config.czr().dat().aya(DisplayManager.ConvertText(config.czr().dat().aya()));
        config.czr().dat().ayb(DisplayManager.ConvertText(config.czr().dat().ayb()));
        config.czr().dat().ayc(DisplayManager.ConvertText(config.czr().dat().ayc()));
        config.czr().dat().ayd(DisplayManager.ConvertText(config.czr().dat().ayd()));
        config.czr().dat().aye(DisplayManager.ConvertText(config.czr().dat().aye()));
        config.czr().dat().ayf(DisplayManager.ConvertText(config.czr().dat().ayf()));
        config.czr().dat().ayg(DisplayManager.ConvertText(config.czr().dat().ayg()));
        config.czr().dat().ayh(DisplayManager.ConvertText(config.czr().dat().ayh()));
        config.czr().dat().ayi(DisplayManager.ConvertText(config.czr().dat().ayi()));
        config.czr().dat().ayj(DisplayManager.ConvertText(config.czr().dat().ayj()));
        config.czr().dat().ayk(DisplayManager.ConvertText(config.czr().dat().ayk()));
        config.czr().dat().ayl(DisplayManager.ConvertText(config.czr().dat().ayl()));
        config.czr().dat().aym(DisplayManager.ConvertText(config.czr().dat().aym()));

        config.czr().dau().azh(DisplayManager.ConvertText(config.czr().dau().azh()));
        config.czr().dau().azi(DisplayManager.ConvertText(config.czr().dau().azi()));
        config.czr().dau().azj(DisplayManager.ConvertText(config.czr().dau().azj()));
        config.czr().dau().azk(DisplayManager.ConvertText(config.czr().dau().azk()));
        config.czr().dau().azl(DisplayManager.ConvertText(config.czr().dau().azl()));
        config.czr().dau().azm(DisplayManager.ConvertText(config.czr().dau().azm()));
        config.czr().dau().azn(DisplayManager.ConvertText(config.czr().dau().azn()));
        config.czr().dau().azo(DisplayManager.ConvertText(config.czr().dau().azo()));
        config.czr().dau().azp(DisplayManager.ConvertText(config.czr().dau().azp()));
        config.czr().dau().azq(DisplayManager.ConvertText(config.czr().dau().azq()));

        config.czr().dav().ays(DisplayManager.ConvertText(config.czr().dav().ays()));
        config.czr().dav().ayt(DisplayManager.ConvertText(config.czr().dav().ayt()));
        config.czr().dav().ayu(DisplayManager.ConvertText(config.czr().dav().ayu()));
        config.czr().dav().ayv(DisplayManager.ConvertText(config.czr().dav().ayv()));
        config.czr().dav().ayw(DisplayManager.ConvertText(config.czr().dav().ayw()));

        config.czr().daw().bai(DisplayManager.ConvertText(config.czr().daw().bai()));
        config.czr().daw().baj(DisplayManager.ConvertText(config.czr().daw().baj()));
        config.czr().daw().bak(DisplayManager.ConvertText(config.czr().daw().bak()));
        config.czr().daw().bal(DisplayManager.ConvertText(config.czr().daw().bal()));
        config.czr().daw().bam(DisplayManager.ConvertText(config.czr().daw().bam()));
        config.czr().daw().ban(DisplayManager.ConvertText(config.czr().daw().ban()));
        config.czr().daw().bao(DisplayManager.ConvertText(config.czr().daw().bao()));
        config.czr().daw().bap(DisplayManager.ConvertText(config.czr().daw().bap()));
        config.czr().daw().baq(DisplayManager.ConvertText(config.czr().daw().baq()));
        config.czr().daw().bar(DisplayManager.ConvertText(config.czr().daw().bar()));
        config.czr().daw().bas(DisplayManager.ConvertText(config.czr().daw().bas()));
        config.czr().daw().bat(DisplayManager.ConvertText(config.czr().daw().bat()));
        config.czr().daw().bau(DisplayManager.ConvertText(config.czr().daw().bau()));
        config.czr().daw().bav(DisplayManager.ConvertText(config.czr().daw().bav()));
        config.czr().daw().baw(DisplayManager.ConvertText(config.czr().daw().baw()));
        config.czr().daw().bax(DisplayManager.ConvertText(config.czr().daw().bax()));
        config.czr().daw().bay(DisplayManager.ConvertText(config.czr().daw().bay()));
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
                text = DisplayManager.Config.czp().aot() + StringTable.Get(196017073) + text.Replace(StringTable.Get(196017471), string.Empty).Trim();
            if (text.Contains(StringTable.Get(196017462)))
                text = DisplayManager.Config.czp().aou() + StringTable.Get(196017073) + text.Replace(StringTable.Get(196017462), string.Empty).Trim();
        }
        else
        {
            if (text.Contains(StringTable.Get(196017471)))
                text = text.Replace(StringTable.Get(196017471), DisplayManager.Config.czp().aot());
            if (text.Contains(StringTable.Get(196017462)))
                text = text.Replace(StringTable.Get(196017462), DisplayManager.Config.czp().aou());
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
