using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

public partial class UiResources : IDisposable
{
    private ThemePalette g_Palette;
    private ScreenLayouts g_Screens;

    public UiResources()
    {
        SetPalette(new ThemePalette());
        SetScreens(new ScreenLayouts());
    }

    public static string FontName = StringTable.Get(196014264);

    #region Disposable
    public void Dispose()
    {
        GetPalette().Dispose();
        GetScreens().Dispose();
    }

    public void SetPalette(ThemePalette vNew)
    {
        g_Palette = vNew;
    }

    public ThemePalette GetPalette()
    {
        return g_Palette;
    }

    public void SetScreens(ScreenLayouts vNew)
    {
        g_Screens = vNew;
    }

    public ScreenLayouts GetScreens()
    {
        return g_Screens;
    }
    #endregion


    #region ThemePalette

    public sealed partial class ThemePalette : IDisposable
    {
        private int g_WidthScreen;
        private int g_HeightScreen;
        private Color g_ColorBg;
        private Color g_ColorLine;
        private Color g_ColorIcons;
        private Color g_ColorIconsPress;
        private Color g_ColorListLine;
        private SolidBrush g_BrushBackground;
        private SolidBrush g_BrushUser;
        private ColorGradient g_BackgroundLine;
        private ColorGradient g_BackgroundDayst;
        private ColorGradient g_BackgroundReading;
        private ColorGradient g_BackgroundMours;


        public ThemePalette()
        {
            WidthScreen(480);
            HeightScreen(640);
            ColorBg( Color.FromArgb(143, 139, 140) );
            ColorLine( Color.FromArgb(247, 247, 247) );
            ColorIcons( Color.FromArgb(213, 213, 213) );
            ColorIconsPress( Color.FromArgb(213, 213, 213) );
            ColorListLine( Color.FromArgb(143, 139, 140) );
            BrushBackground(new SolidBrush(ColorBg()));
            BrushUser(new SolidBrush(Color.White));
            BackgroundLine(new ColorGradient(ColorLine(), ColorIcons(), GradientMode.Vertical));
            BackgroundDayst(new ColorGradient(ColorIcons(), ColorLine(), GradientMode.Vertical));
            BackgroundReading(new ColorGradient(ColorListLine(), ColorIconsPress(), GradientMode.Vertical));
            BackgroundMours(new ColorGradient(ColorListLine(), ColorIconsPress(), GradientMode.Vertical));
        }

        public void Dispose()
        {
            BrushBackground().Dispose();
            BrushUser().Dispose();
        }
    }

    #endregion

    #region ScreenLayouts

    public sealed partial class ScreenLayouts : IDisposable
    {
        private MainScreen g_MainPage;
        private ScreenLabels g_Labels;
        private LoginScreen g_LoginPage;
        private ListScreen g_ListPage;
        private SettingsScreen g_SettingsPage;
        private HelpScreen g_HelpPage;

        public ScreenLayouts()
        {
            MainPage(new MainScreen());
            Labels(new ScreenLabels());
            LoginPage(new LoginScreen());
            ListPage(new ListScreen());
            SettingsPage(new SettingsScreen());
            HelpPage(new HelpScreen());
        }


        public void Dispose()
        {
            MainPage().Dispose();
            Labels().Dispose();
            LoginPage().Dispose();
            ListPage().Dispose();
            SettingsPage().Dispose();
            HelpPage().Dispose();
        }


        #region MainScreen

        public sealed partial class MainScreen : IDisposable
        {
            private PageMetrics g_Page;
            private HeaderStyle g_Header;
            private FooterMetrics g_Footer;
            private TitleStyle g_Title;
            private ButtonStyles g_Buttons;
            private SoftkeyStyle g_Softkeys;

            public MainScreen()
            {
                Page(new PageMetrics());
                Header(new HeaderStyle());
                Footer(new FooterMetrics());
                Title(new TitleStyle());
                Buttons(new ButtonStyles());
                Softkeys(new SoftkeyStyle());
            }

            public void Dispose()
            {
                Page().Dispose();
                Header().Dispose();
                Footer().Dispose();
                Title().Dispose();
                Buttons().Dispose();
                Softkeys().Dispose();
            }


            #region PageMetrics

            public sealed partial class PageMetrics : IDisposable
            {
                private int g_X;
                private int g_Y;
                private int g_Width;
                private int g_Height;
                private int g_Radio;
                private int g_WidthLogo;
                private int g_HeightLogo;
                private string g_Logo;
                private string g_Color;
                private string g_Blue;
                private string g_Mountain;

                public PageMetrics()
                {
                    X(0);
                    Y(0);
                    Width(480);
                    Height(114);
                    Radio(4);
                    WidthLogo(73);
                    HeightLogo(73);
                    Logo(StringTable.Get(196017409));
                    Color(StringTable.Get(196017426));
                    Blue(StringTable.Get(196014840));
                    Mountain(StringTable.Get(196014798));
                }

                public void Dispose()
                {

                }
            }

            #endregion


            #region HeaderStyle

            public sealed partial class HeaderStyle : IDisposable
            {
                private int g_X;
                private int g_Y;
                private int g_Width;
                private int g_Height;

                private int g_Radio;
                private int g_SepTitulo;

                private ColorGradient g_BackGround;
                private SolidBrush g_BrushTitulo;
                private SolidBrush g_BrushShadow;

                private SolidBrush g_BrushConteido;
                private SolidBrush g_BrushPlace;

                private Font g_FontTitulo;
                private Font g_FontConteido;
                private Font g_FontPlace;

                public HeaderStyle()
                {
                    X(0);
                    Y(114);
                    Width(480);
                    Height(100);
                    Radio(4);
                    SepTitulo(2);
                    BackGround(new ColorGradient(Color.FromArgb(227 , 227 , 227), Color.FromArgb(149, 145, 146) , GradientMode.Vertical));
                    BrushTitulo(new SolidBrush(Color.FromArgb(255, 255, 255)));
                    BrushShadow(new SolidBrush(Color.FromArgb(153, 153, 153)));
                    BrushConteido(new SolidBrush(Color.FromArgb(110, 110, 110)));
                    BrushPlace(new SolidBrush(Color.FromArgb(255, 255, 255)));
                    FontTitulo(AssetCache.GetLogFont(UiResources.FontName, 28, LogFontQuality.AntiAliased, LogFontWeight.Medium));
                    FontConteido(AssetCache.GetLogFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.DemiBold));
                    FontPlace(AssetCache.GetLogFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.DemiBold));
                }

                public void Dispose()
                {
                    BrushTitulo().Dispose();
                    BrushShadow().Dispose();
                    BrushConteido().Dispose();
                    BrushPlace().Dispose();
                    AssetCache.ReleaseFont(UiResources.FontName, 28, LogFontQuality.AntiAliased, LogFontWeight.Medium);
                    AssetCache.ReleaseFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.DemiBold);
                    AssetCache.ReleaseFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.DemiBold);
                }
            }

            #endregion

            #region FooterMetrics

            public sealed partial class FooterMetrics : IDisposable
            {
                private int g_X;
                private int g_Y;
                private int g_Width;
                private int g_Height;
                private int g_Radio;
                private int g_WidthIcon;
                private int g_HeightIcon;

                public FooterMetrics()
                {
                    X(0);
                    Y(566);
                    Width(480);
                    Height(74);
                    Radio(4);
                    WidthIcon(38);
                    HeightIcon(38);
                }

                public void Dispose()
                {

                }
            }

            #endregion

            #region ButtonStyles

            public sealed partial class ButtonStyles : IDisposable
            {
                private int g_Radio;
                private SolidBrush g_BrushBorder;
                private int g_MarginX;
                private int g_WidthButton;
                private int g_HeightButton;
                private int g_MarginY;
                private int g_HeightText;
                private SolidBrush g_BrushSelected;
                private SolidBrush g_BrushLight;
                private SolidBrush g_BrushDark;
                private SolidBrush g_BrushText;
                private SolidBrush g_BrushDisabled;
                private Font g_FontButton;
                private Font g_FontLabel;
                private Font g_FontLarge;
                private Font g_FontHuge;
                private SolidBrush g_BrushShadow;

                public ButtonStyles()
                {
                    Radio(4);
                    BrushBorder(new SolidBrush(Color.FromArgb(143, 139, 140)));
                    MarginX(20);
                    WidthButton(50);
                    HeightButton(50);
                    MarginY(20);
                    HeightText(38);
                    BrushSelected(new SolidBrush(Color.FromArgb(202, 237, 164)));
                    BrushLight(new SolidBrush(Color.FromArgb(247, 247, 247)));
                    BrushDark(new SolidBrush(Color.FromArgb(103, 103, 103)));
                    BrushText(new SolidBrush(Color.FromArgb(102, 102, 102)));
                    BrushDisabled(new SolidBrush(Color.FromArgb(192, 192, 192)));
                    FontButton(AssetCache.GetLogFont(UiResources.FontName, 32, LogFontQuality.ClearType, LogFontWeight.DemiBold));
                    FontLabel(AssetCache.GetLogFont(UiResources.FontName, 28, LogFontQuality.ClearType, LogFontWeight.DemiBold));
                    FontLarge(AssetCache.GetLogFont(UiResources.FontName, 34, LogFontQuality.ClearType, LogFontWeight.DemiBold));
                    FontHuge(AssetCache.GetLogFont(UiResources.FontName, 46, LogFontQuality.ClearType, LogFontWeight.DemiBold));
                    BrushShadow(new SolidBrush(Color.FromArgb(90, 90, 90)));
                }

                public void Dispose()
                {
                    BrushBorder().Dispose();
                    BrushSelected().Dispose();
                    BrushLight().Dispose();
                    BrushDark().Dispose();
                    BrushText().Dispose();
                    BrushDisabled().Dispose();
                    AssetCache.ReleaseFont(UiResources.FontName, 32, LogFontQuality.ClearType, LogFontWeight.DemiBold);
                    AssetCache.ReleaseFont(UiResources.FontName, 28, LogFontQuality.ClearType, LogFontWeight.DemiBold);
                    AssetCache.ReleaseFont(UiResources.FontName, 34, LogFontQuality.ClearType, LogFontWeight.DemiBold);
                    AssetCache.ReleaseFont(UiResources.FontName, 46, LogFontQuality.ClearType, LogFontWeight.DemiBold);
                    BrushShadow().Dispose();
                }
            }

            #endregion

            #region TitleStyle

            public sealed partial class TitleStyle : IDisposable
            {
                private int g_Top;
                private int g_Left;
                private int g_Width;
                private int g_Height;
                private Font g_FontTitle;
                private Rectangle g_Bounds;

                public TitleStyle()
                {
                    Top(214);
                    Left(0);
                    Width(480);
                    Height(352);
                    FontTitle(AssetCache.GetLogFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.Normal));
                    Bounds(new Rectangle(0, 114, 480, 452));
                }

                public void Dispose()
                {
                    AssetCache.ReleaseFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.Normal);
                }
            }

            #endregion

            #region SoftkeyStyle

            public sealed partial class SoftkeyStyle : IDisposable
            {
                private int g_HeightKey;
                private Font g_FontPlace;
                private Brush g_BrushConteido;
                private Brush g_BrushTitulo;
                private int g_Radio;
                private SolidBrush g_BrushPlace;
                private SolidBrush g_BrushSigUpSelect;
                private SolidBrush g_BrushPress;
                private ColorGradient g_BackPress;
                private int g_WidthIcon;
                private int g_HeightIcon;
                private int g_SepBackHeight;
                private int g_SepBackWidth;
                private int g_SepNoUserWidth;
                private int g_HeightText;
                private int g_SepNoUserHeight;
                private Font g_FontTitulo;
                private Font g_FontConteido;
                private Brush g_BrushNoUser;
                private Brush g_BrushBack;
                private int g_WidthGo;
                private string g_TextTitulo;
                private string g_TextPlace;

                public SoftkeyStyle()
                {
                    HeightKey(32);
                    FontPlace(AssetCache.GetLogFont(UiResources.FontName, 24, LogFontQuality.ClearType, LogFontWeight.DemiBold));
                    BrushConteido(new SolidBrush(Color.White));
                    BrushTitulo(new SolidBrush(Color.FromArgb(160, 160, 160)));
                    Radio(2);
                    BrushPlace(new SolidBrush(Color.FromArgb(200, 200, 200)));
                    BrushSigUpSelect(new SolidBrush(Color.FromArgb(230, 230, 230)));
                    BrushPress(new SolidBrush(Color.FromArgb(163, 217, 123)));
                    BackPress(new ColorGradient(Color.FromArgb(163, 217, 123), Color.FromArgb(202, 237, 164), GradientMode.Vertical));
                    WidthIcon(48);
                    HeightIcon(48);
                    SepBackHeight(14);
                    SepBackWidth(14);
                    SepNoUserWidth(78);
                    HeightText(30);
                    SepNoUserHeight(12);
                    FontTitulo(AssetCache.GetLogFont(UiResources.FontName, 32, LogFontQuality.ClearType, LogFontWeight.Normal));
                    FontConteido(AssetCache.GetLogFont(UiResources.FontName, 20, LogFontQuality.ClearType, LogFontWeight.Medium));
                    BrushNoUser(new SolidBrush(Color.FromArgb(60, 60, 60)));
                    BrushBack(new SolidBrush(Color.FromArgb(120, 120, 120)));
                    WidthGo(72);
                    TextTitulo(StringTable.Get(196014803));
                    TextPlace(StringTable.Get(196014757));
                }

                public void Dispose()
                {
                    AssetCache.ReleaseFont(UiResources.FontName, 24, LogFontQuality.ClearType, LogFontWeight.DemiBold);
                    BrushConteido().Dispose();
                    BrushTitulo().Dispose();
                    BrushPlace().Dispose();
                    BrushSigUpSelect().Dispose();
                    BrushPress().Dispose();
                    AssetCache.ReleaseFont(UiResources.FontName, 32, LogFontQuality.ClearType, LogFontWeight.Normal);
                    AssetCache.ReleaseFont(UiResources.FontName, 20, LogFontQuality.ClearType, LogFontWeight.Medium);
                    BrushNoUser().Dispose();
                    BrushBack().Dispose();
                }
            }

            #endregion

        }

        #endregion

        #region ScreenLabels

        public sealed partial class ScreenLabels : IDisposable
        {
            private string g_Caption1;
            private string g_Caption2;
            private string g_Caption3;
            private string g_Caption4;
            private string g_Caption5;
            private string g_Caption6;
            private string g_Caption7;
            private string g_Caption8;

            public ScreenLabels()
            {
                Caption1(StringTable.Get(196014774));
                Caption2(StringTable.Get(196014748));
                Caption3(StringTable.Get(196014693));
                Caption4(StringTable.Get(196014667));
                Caption5(StringTable.Get(196014748));
                Caption6(StringTable.Get(196014686));
                Caption7(StringTable.Get(196014624));
                Caption8(StringTable.Get(196014642));
            }

            public void Dispose()
            {

            }
        }

        #endregion

        #region LoginScreen

        public sealed partial class LoginScreen : IDisposable
        {
            private LoginStyle g_Style;
            private LoginLabels g_Labels;

            public LoginScreen()
            {
                Style(new LoginStyle());
                Labels(new LoginLabels());
            }

            public void Dispose()
            {
                Style().Dispose();
                Labels().Dispose();
            }

            public sealed partial class LoginStyle : IDisposable
            {
                private int g_Radio;
                private SolidBrush g_BrushBorder;
                private SolidBrush g_BrushLine;
                private Brush g_BrushTextGreen;
                private ColorGradient g_BackGreen;
                private Brush g_BrushTextOrange;
                private ColorGradient g_BackOrange;
                private Brush g_BrushTextWhite;
                private ColorGradient g_BackWhite;
                private Brush g_BrushTextBlue;
                private ColorGradient g_BackBlue;
                private Brush g_BrushTextLight;
                private ColorGradient g_BackLight;
                private Brush g_BrushTextGray;
                private ColorGradient g_BackGray;
                private Brush g_BrushTextDisabled;
                private ColorGradient g_BackDisabled;
                private Brush g_BrushTextSilver;
                private ColorGradient g_BackSilver;
                private Font g_FontNormal;
                private Font g_FontBold;

                public LoginStyle()
                {
                    Radio(2);
                    BrushBorder(new SolidBrush(Color.FromArgb(197, 197, 197)));
                    BrushLine(new SolidBrush(Color.FromArgb(197, 197, 197)));
                    BrushTextGreen(new SolidBrush(Color.White));
                    BackGreen(new ColorGradient(Color.FromArgb(167, 225, 103), Color.FromArgb(101, 192, 35), GradientMode.Vertical));
                    BrushTextOrange(new SolidBrush(Color.White));
                    BackOrange(new ColorGradient(Color.FromArgb(250, 218, 78), Color.FromArgb(241, 156, 17), GradientMode.Vertical));
                    BrushTextWhite(new SolidBrush(Color.FromArgb(70, 70, 70)));
                    BackWhite(new ColorGradient(Color.White, Color.White));
                    BrushTextBlue(new SolidBrush(Color.White));
                    BackBlue(new ColorGradient(Color.FromArgb(131, 195, 238), Color.FromArgb(54, 138, 207), GradientMode.Vertical));
                    BrushTextLight(new SolidBrush(Color.FromArgb(70, 70, 70)));
                    BackLight(new ColorGradient(Color.FromArgb(230, 230, 230), Color.FromArgb(230, 230, 230)));
                    BrushTextGray(new SolidBrush(Color.White));
                    BackGray(new ColorGradient(Color.FromArgb(143, 139, 140), Color.FromArgb(94, 94, 94), GradientMode.Vertical));
                    BrushTextDisabled(new SolidBrush(Color.FromArgb(195, 195, 195)));
                    BackDisabled(new ColorGradient(Color.White, Color.White));
                    BrushTextSilver(new SolidBrush(Color.White));
                    BackSilver(new ColorGradient(Color.FromArgb(213, 213, 213), Color.FromArgb(136, 136, 136), GradientMode.Vertical));
                    FontNormal(AssetCache.GetLogFont(UiResources.FontName, 32, LogFontQuality.AntiAliased, LogFontWeight.Normal));
                    FontBold(AssetCache.GetLogFont(UiResources.FontName, 32, LogFontQuality.AntiAliased, LogFontWeight.DemiBold));
                }

                public void Dispose()
                {
                    BrushBorder().Dispose();
                    BrushLine().Dispose();
                    BrushTextGreen().Dispose();
                    BrushTextOrange().Dispose();
                    BrushTextWhite().Dispose();
                    BrushTextBlue().Dispose();
                    BrushTextLight().Dispose();
                    BrushTextGray().Dispose();
                    BrushTextDisabled().Dispose();
                    BrushTextSilver().Dispose();
                    AssetCache.ReleaseFont(UiResources.FontName, 32, LogFontQuality.AntiAliased, LogFontWeight.Normal);
                    AssetCache.ReleaseFont(UiResources.FontName, 32, LogFontQuality.AntiAliased, LogFontWeight.DemiBold);
                }
            }

            public sealed partial class LoginLabels : IDisposable
            {
                private string[] g_SoftKeys;

                public LoginLabels()
                {
                    string[] keys = new string[5];
                    keys[0] = StringTable.Get(196014599);
                    keys[1] = StringTable.Get(196014624);
                    keys[2] = StringTable.Get(196014748);
                    keys[3] = StringTable.Get(196014614);
                    keys[4] = StringTable.Get(196015088);
                    SoftKeys(keys);
                }

                public void Dispose()
                {

                }
            }
        }

        #endregion

        #region SettingsScreen

        public sealed partial class SettingsScreen : IDisposable
        {
            private SettingsLabels g_Labels;
            private SettingsDefaults g_Defaults;

            public SettingsScreen()
            {
                Labels(new SettingsLabels());
                Defaults(new SettingsDefaults());
            }

            public void Dispose()
            {
                Labels().Dispose();
                Defaults().Dispose();
            }

            public sealed partial class SettingsLabels : IDisposable
            {
                private string g_Caption1;
                private string g_Caption2;
                private string g_Caption3;
                private string g_Caption4;
                private string g_Caption5;
                private string g_Caption6;
                private string g_Caption7;
                private string g_Caption8;
                private string g_Caption9;

                public SettingsLabels()
                {
                    Caption1(StringTable.Get(196014624));
                    Caption2(StringTable.Get(196014686));
                    Caption3(StringTable.Get(196015042));
                    Caption4(StringTable.Get(196015061));
                    Caption5(StringTable.Get(196015015));
                    Caption6(StringTable.Get(196014986));
                    Caption7(StringTable.Get(196014993));
                    Caption8(StringTable.Get(196014950));
                    Caption9(StringTable.Get(196014912));
                }

                public void Dispose()
                {

                }
            }

            public sealed partial class SettingsDefaults : IDisposable
            {
                private string[] g_SoftKeys;

                public SettingsDefaults()
                {
                    string[] keys = new string[5];
                    keys[0] = string.Empty;
                    keys[1] = string.Empty;
                    keys[2] = string.Empty;
                    keys[3] = string.Empty;
                    keys[4] = StringTable.Get(196014642);
                    SoftKeys(keys);
                }

                public void Dispose()
                {

                }
            }
        }

        #endregion

        #region ListScreen

        public sealed partial class ListScreen : IDisposable
        {
            private ListStyle g_Style;
            private ListLabels g_Labels;

            public ListScreen()
            {
                Style(new ListStyle());
                Labels(new ListLabels());
            }

            public void Dispose()
            {
                Style().Dispose();
                Labels().Dispose();
            }

            public sealed partial class ListStyle : IDisposable
            {
                private int g_Radio;
                private int g_SepTitulo;
                private SolidBrush g_BrushPlace;
                private Font g_FontPlace;
                private SolidBrush g_BrushLightGray;
                private SolidBrush g_BrushTextGray;
                private ColorGradient g_BackGray;
                private SolidBrush g_BrushLightBlue;
                private SolidBrush g_BrushTextBlue;
                private ColorGradient g_BackBlue;
                private SolidBrush g_BrushLightGreen;
                private SolidBrush g_BrushTextGreen;
                private ColorGradient g_BackGreen;
                private SolidBrush g_BrushLightOrange;
                private SolidBrush g_BrushTextOrange;
                private ColorGradient g_BackOrange;
                private Font g_FontTitulo;
                private Font g_FontConteido;
                private SolidBrush g_BrushLine;
                private SolidBrush g_BrushShadow;

                public ListStyle()
                {
                    Radio(2);
                    SepTitulo(42);
                    BrushPlace(new SolidBrush(Color.FromArgb(197, 197, 197)));
                    FontPlace(AssetCache.GetLogFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.DemiBold));
                    BrushLightGray(new SolidBrush(Color.White));
                    BrushTextGray(new SolidBrush(Color.FromArgb(140, 140, 140)));
                    BackGray(new ColorGradient(Color.FromArgb(213, 213, 213), Color.FromArgb(247, 247, 247), GradientMode.Vertical));
                    BrushLightBlue(new SolidBrush(Color.FromArgb(207, 232, 252)));
                    BrushTextBlue(new SolidBrush(Color.White));
                    BackBlue(new ColorGradient(Color.FromArgb(54, 138, 207), Color.FromArgb(131, 195, 238), GradientMode.Vertical));
                    BrushLightGreen(new SolidBrush(Color.FromArgb(221, 249, 187)));
                    BrushTextGreen(new SolidBrush(Color.White));
                    BackGreen(new ColorGradient(Color.FromArgb(101, 192, 35), Color.FromArgb(167, 225, 103), GradientMode.Vertical));
                    BrushLightOrange(new SolidBrush(Color.FromArgb(255, 241, 190)));
                    BrushTextOrange(new SolidBrush(Color.White));
                    BackOrange(new ColorGradient(Color.FromArgb(241, 156, 17), Color.FromArgb(250, 218, 78), GradientMode.Vertical));
                    FontTitulo(AssetCache.GetLogFont(UiResources.FontName, 36, LogFontQuality.AntiAliased, LogFontWeight.Normal));
                    FontConteido(AssetCache.GetLogFont(UiResources.FontName, 36, LogFontQuality.AntiAliased, LogFontWeight.DemiBold));
                    BrushLine(new SolidBrush(Color.FromArgb(197, 197, 197)));
                    BrushShadow(new SolidBrush(Color.FromArgb(140, 140, 140)));
                }

                public void Dispose()
                {
                    BrushPlace().Dispose();
                    AssetCache.ReleaseFont(UiResources.FontName, 24, LogFontQuality.AntiAliased, LogFontWeight.DemiBold);
                    BrushLightGray().Dispose();
                    BrushTextGray().Dispose();
                    BrushLightBlue().Dispose();
                    BrushTextBlue().Dispose();
                    BrushLightGreen().Dispose();
                    BrushTextGreen().Dispose();
                    BrushLightOrange().Dispose();
                    BrushTextOrange().Dispose();
                    AssetCache.ReleaseFont(UiResources.FontName, 36, LogFontQuality.AntiAliased, LogFontWeight.Normal);
                    AssetCache.ReleaseFont(UiResources.FontName, 36, LogFontQuality.AntiAliased, LogFontWeight.DemiBold);
                    BrushLine().Dispose();
                    BrushShadow().Dispose();
                }
            }

            public sealed partial class ListLabels : IDisposable
            {
                private string[] g_SoftKeys;

                public ListLabels()
                {
                    string[] keys = new string[5];
                    keys[0] = StringTable.Get(196014599);
                    keys[1] = StringTable.Get(196014624);
                    keys[2] = StringTable.Get(196014774);
                    keys[3] = StringTable.Get(196014614);
                    keys[4] = StringTable.Get(196015088);
                    SoftKeys(keys);
                }

                public void Dispose()
                {

                }
            }
        }

        #endregion

        #region HelpScreen

        public sealed partial class HelpScreen : IDisposable
        {
            private HelpLabels g_Labels;
            private HelpDefaults g_Defaults;

            public HelpScreen()
            {
                Labels(new HelpLabels());
                Defaults(new HelpDefaults());
            }

            public void Dispose()
            {
                Labels().Dispose();
                Defaults().Dispose();
            }

            public sealed partial class HelpLabels : IDisposable
            {
                private string g_Caption1;
                private string g_Caption2;
                private string g_Caption3;
                private string g_Caption4;
                private string g_Caption5;
                private string g_Caption6;
                private string g_Caption7;
                private string g_Caption8;

                public HelpLabels()
                {
                    Caption1(StringTable.Get(196014686));
                    Caption2(StringTable.Get(196014748));
                    Caption3(StringTable.Get(196014624));
                    Caption4(StringTable.Get(196014890));
                    Caption5(StringTable.Get(196014898));
                    Caption6(StringTable.Get(196014874));
                    Caption7(StringTable.Get(196014307));
                    Caption8(StringTable.Get(196014282));
                }

                public void Dispose()
                {

                }
            }

            public sealed partial class HelpDefaults : IDisposable
            {
                private string[] g_SoftKeys;

                public HelpDefaults()
                {
                    string[] keys = new string[5];
                    keys[0] = string.Empty;
                    keys[1] = string.Empty;
                    keys[2] = string.Empty;
                    keys[3] = StringTable.Get(196014642);
                    keys[4] = StringTable.Get(196014295);
                    SoftKeys(keys);
                }

                public void Dispose()
                {

                }
            }
        }

        #endregion
    }

    #endregion
}
