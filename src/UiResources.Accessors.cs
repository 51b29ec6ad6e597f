using System.Drawing;

public partial class UiResources
{
    public sealed partial class ThemePalette
    {
        public int WidthScreen() { return g_WidthScreen; } public void WidthScreen(int vNew) { g_WidthScreen = vNew; }
        public int HeightScreen() { return g_HeightScreen; } public void HeightScreen(int vNew) { g_HeightScreen = vNew; }
        public Color ColorBg() { return g_ColorBg; } public void ColorBg(Color vNew) { g_ColorBg = vNew; }
        public Color ColorLine() { return g_ColorLine; } public void ColorLine(Color vNew) { g_ColorLine = vNew; }
        public Color ColorIcons() { return g_ColorIcons; } public void ColorIcons(Color vNew) { g_ColorIcons = vNew; }
        public Color ColorIconsPress() { return g_ColorIconsPress; } public void ColorIconsPress(Color vNew) { g_ColorIconsPress = vNew; }
        public Color ColorListLine() { return g_ColorListLine; } public void ColorListLine(Color vNew) { g_ColorListLine = vNew; }
        public SolidBrush BrushBackground() { return g_BrushBackground; } public void BrushBackground(SolidBrush vNew) { g_BrushBackground = vNew; }
        public SolidBrush BrushUser() { return g_BrushUser; } public void BrushUser(SolidBrush vNew) { g_BrushUser = vNew; }
        public ColorGradient BackgroundLine() { return g_BackgroundLine; } public void BackgroundLine(ColorGradient vNew) { g_BackgroundLine = vNew; }
        public ColorGradient BackgroundDayst() { return g_BackgroundDayst; } public void BackgroundDayst(ColorGradient vNew) { g_BackgroundDayst = vNew; }
        public ColorGradient BackgroundReading() { return g_BackgroundReading; } public void BackgroundReading(ColorGradient vNew) { g_BackgroundReading = vNew; }
        public ColorGradient BackgroundMours() { return g_BackgroundMours; } public void BackgroundMours(ColorGradient vNew) { g_BackgroundMours = vNew; }
    }

    public sealed partial class ScreenLayouts
    {
        public MainScreen MainPage() { return g_MainPage; } public void MainPage(MainScreen vNew) { g_MainPage = vNew; }
        public ScreenLabels Labels() { return g_Labels; } public void Labels(ScreenLabels vNew) { g_Labels = vNew; }
        public LoginScreen LoginPage() { return g_LoginPage; } public void LoginPage(LoginScreen vNew) { g_LoginPage = vNew; }
        public ListScreen ListPage() { return g_ListPage; } public void ListPage(ListScreen vNew) { g_ListPage = vNew; }
        public SettingsScreen SettingsPage() { return g_SettingsPage; } public void SettingsPage(SettingsScreen vNew) { g_SettingsPage = vNew; }
        public HelpScreen HelpPage() { return g_HelpPage; } public void HelpPage(HelpScreen vNew) { g_HelpPage = vNew; }

        public sealed partial class MainScreen
        {
            public PageMetrics Page() { return g_Page; } public void Page(PageMetrics vNew) { g_Page = vNew; }
            public HeaderStyle Header() { return g_Header; } public void Header(HeaderStyle vNew) { g_Header = vNew; }
            public FooterMetrics Footer() { return g_Footer; } public void Footer(FooterMetrics vNew) { g_Footer = vNew; }
            public TitleStyle Title() { return g_Title; } public void Title(TitleStyle vNew) { g_Title = vNew; }
            public ButtonStyles Buttons() { return g_Buttons; } public void Buttons(ButtonStyles vNew) { g_Buttons = vNew; }
            public SoftkeyStyle Softkeys() { return g_Softkeys; } public void Softkeys(SoftkeyStyle vNew) { g_Softkeys = vNew; }

            public sealed partial class PageMetrics
            {
                public int X() { return g_X; } public void X(int vNew) { g_X = vNew; }
                public int Y() { return g_Y; } public void Y(int vNew) { g_Y = vNew; }
                public int Width() { return g_Width; } public void Width(int vNew) { g_Width = vNew; }
                public int Height() { return g_Height; } public void Height(int vNew) { g_Height = vNew; }
                public int Radio() { return g_Radio; } public void Radio(int vNew) { g_Radio = vNew; }
                public int WidthLogo() { return g_WidthLogo; } public void WidthLogo(int vNew) { g_WidthLogo = vNew; }
                public int HeightLogo() { return g_HeightLogo; } public void HeightLogo(int vNew) { g_HeightLogo = vNew; }
                public string Logo() { return g_Logo; } public void Logo(string vNew) { g_Logo = vNew; }
                public string Color() { return g_Color; } public void Color(string vNew) { g_Color = vNew; }
                public string Blue() { return g_Blue; } public void Blue(string vNew) { g_Blue = vNew; }
                public string Mountain() { return g_Mountain; } public void Mountain(string vNew) { g_Mountain = vNew; }
            }

            public sealed partial class HeaderStyle
            {
                public int X() { return g_X; } public void X(int vNew) { g_X = vNew; }
                public int Y() { return g_Y; } public void Y(int vNew) { g_Y = vNew; }
                public int Width() { return g_Width; } public void Width(int vNew) { g_Width = vNew; }
                public int Height() { return g_Height; } public void Height(int vNew) { g_Height = vNew; }
                public int Radio() { return g_Radio; } public void Radio(int vNew) { g_Radio = vNew; }
                public int SepTitulo() { return g_SepTitulo; } public void SepTitulo(int vNew) { g_SepTitulo = vNew; }
                public ColorGradient BackGround() { return g_BackGround; } public void BackGround(ColorGradient vNew) { g_BackGround = vNew; }
                public SolidBrush BrushTitulo() { return g_BrushTitulo; } public void BrushTitulo(SolidBrush vNew) { g_BrushTitulo = vNew; }
                public SolidBrush BrushShadow() { return g_BrushShadow; } public void BrushShadow(SolidBrush vNew) { g_BrushShadow = vNew; }
                public SolidBrush BrushConteido() { return g_BrushConteido; } public void BrushConteido(SolidBrush vNew) { g_BrushConteido = vNew; }
                public SolidBrush BrushPlace() { return g_BrushPlace; } public void BrushPlace(SolidBrush vNew) { g_BrushPlace = vNew; }
                public Font FontTitulo() { return g_FontTitulo; } public void FontTitulo(Font vNew) { g_FontTitulo = vNew; }
                public Font FontConteido() { return g_FontConteido; } public void FontConteido(Font vNew) { g_FontConteido = vNew; }
                public Font FontPlace() { return g_FontPlace; } public void FontPlace(Font vNew) { g_FontPlace = vNew; }
            }

            public sealed partial class FooterMetrics
            {
                public int X() { return g_X; } public void X(int vNew) { g_X = vNew; }
                public int Y() { return g_Y; } public void Y(int vNew) { g_Y = vNew; }
                public int Width() { return g_Width; } public void Width(int vNew) { g_Width = vNew; }
                public int Height() { return g_Height; } public void Height(int vNew) { g_Height = vNew; }
                public int Radio() { return g_Radio; } public void Radio(int vNew) { g_Radio = vNew; }
                public int WidthIcon() { return g_WidthIcon; } public void WidthIcon(int vNew) { g_WidthIcon = vNew; }
                public int HeightIcon() { return g_HeightIcon; } public void HeightIcon(int vNew) { g_HeightIcon = vNew; }
            }

            public sealed partial class ButtonStyles
            {
                public int Radio() { return g_Radio; } public void Radio(int vNew) { g_Radio = vNew; }
                public SolidBrush BrushBorder() { return g_BrushBorder; } public void BrushBorder(SolidBrush vNew) { g_BrushBorder = vNew; }
                public int MarginX() { return g_MarginX; } public void MarginX(int vNew) { g_MarginX = vNew; }
                public int WidthButton() { return g_WidthButton; } public void WidthButton(int vNew) { g_WidthButton = vNew; }
                public int HeightButton() { return g_HeightButton; } public void HeightButton(int vNew) { g_HeightButton = vNew; }
                public int MarginY() { return g_MarginY; } public void MarginY(int vNew) { g_MarginY = vNew; }
                public int HeightText() { return g_HeightText; } public void HeightText(int vNew) { g_HeightText = vNew; }
                public SolidBrush BrushSelected() { return g_BrushSelected; } public void BrushSelected(SolidBrush vNew) { g_BrushSelected = vNew; }
                public SolidBrush BrushLight() { return g_BrushLight; } public void BrushLight(SolidBrush vNew) { g_BrushLight = vNew; }
                public SolidBrush BrushDark() { return g_BrushDark; } public void BrushDark(SolidBrush vNew) { g_BrushDark = vNew; }
                public SolidBrush BrushText() { return g_BrushText; } public void BrushText(SolidBrush vNew) { g_BrushText = vNew; }
                public SolidBrush BrushDisabled() { return g_BrushDisabled; } public void BrushDisabled(SolidBrush vNew) { g_BrushDisabled = vNew; }
                public Font FontButton() { return g_FontButton; } public void FontButton(Font vNew) { g_FontButton = vNew; }
                public Font FontLabel() { return g_FontLabel; } public void FontLabel(Font vNew) { g_FontLabel = vNew; }
                public Font FontLarge() { return g_FontLarge; } public void FontLarge(Font vNew) { g_FontLarge = vNew; }
                public Font FontHuge() { return g_FontHuge; } public void FontHuge(Font vNew) { g_FontHuge = vNew; }
                public SolidBrush BrushShadow() { return g_BrushShadow; } public void BrushShadow(SolidBrush vNew) { g_BrushShadow = vNew; }
            }

            public sealed partial class TitleStyle
            {
                public int Top() { return g_Top; } public void Top(int vNew) { g_Top = vNew; }
                public int Left() { return g_Left; } public void Left(int vNew) { g_Left = vNew; }
                public int Width() { return g_Width; } public void Width(int vNew) { g_Width = vNew; }
                public int Height() { return g_Height; } public void Height(int vNew) { g_Height = vNew; }
                public Font FontTitle() { return g_FontTitle; } public void FontTitle(Font vNew) { g_FontTitle = vNew; }
                public Rectangle Bounds() { return g_Bounds; } public void Bounds(Rectangle vNew) { g_Bounds = vNew; }
            }

            public sealed partial class SoftkeyStyle
            {
                public int HeightKey() { return g_HeightKey; } public void HeightKey(int vNew) { g_HeightKey = vNew; }
                public Font FontPlace() { return g_FontPlace; } public void FontPlace(Font vNew) { g_FontPlace = vNew; }
                public Brush BrushConteido() { return g_BrushConteido; } public void BrushConteido(Brush vNew) { g_BrushConteido = vNew; }
                public Brush BrushTitulo() { return g_BrushTitulo; } public void BrushTitulo(Brush vNew) { g_BrushTitulo = vNew; }
                public int Radio() { return g_Radio; } public void Radio(int vNew) { g_Radio = vNew; }
                public SolidBrush BrushPlace() { return g_BrushPlace; } public void BrushPlace(SolidBrush vNew) { g_BrushPlace = vNew; }
                public SolidBrush BrushSigUpSelect() { return g_BrushSigUpSelect; } public void BrushSigUpSelect(SolidBrush vNew) { g_BrushSigUpSelect = vNew; }
                public SolidBrush BrushPress() { return g_BrushPress; } public void BrushPress(SolidBrush vNew) { g_BrushPress = vNew; }
                public ColorGradient BackPress() { return g_BackPress; } public void BackPress(ColorGradient vNew) { g_BackPress = vNew; }
                public int WidthIcon() { return g_WidthIcon; } public void WidthIcon(int vNew) { g_WidthIcon = vNew; }
                public int HeightIcon() { return g_HeightIcon; } public void HeightIcon(int vNew) { g_HeightIcon = vNew; }
                public int SepBackHeight() { return g_SepBackHeight; } public void SepBackHeight(int vNew) { g_SepBackHeight = vNew; }
                public int SepBackWidth() { return g_SepBackWidth; } public void SepBackWidth(int vNew) { g_SepBackWidth = vNew; }
                public int SepNoUserWidth() { return g_SepNoUserWidth; } public void SepNoUserWidth(int vNew) { g_SepNoUserWidth = vNew; }
                public int HeightText() { return g_HeightText; } public void HeightText(int vNew) { g_HeightText = vNew; }
                public int SepNoUserHeight() { return g_SepNoUserHeight; } public void SepNoUserHeight(int vNew) { g_SepNoUserHeight = vNew; }
                public Font FontTitulo() { return g_FontTitulo; } public void FontTitulo(Font vNew) { g_FontTitulo = vNew; }
                public Font FontConteido() { return g_FontConteido; } public void FontConteido(Font vNew) { g_FontConteido = vNew; }
                public Brush BrushNoUser() { return g_BrushNoUser; } public void BrushNoUser(Brush vNew) { g_BrushNoUser = vNew; }
                public Brush BrushBack() { return g_BrushBack; } public void BrushBack(Brush vNew) { g_BrushBack = vNew; }
                public int WidthGo() { return g_WidthGo; } public void WidthGo(int vNew) { g_WidthGo = vNew; }
                public string TextTitulo() { return g_TextTitulo; } public void TextTitulo(string vNew) { g_TextTitulo = vNew; }
                public string TextPlace() { return g_TextPlace; } public void TextPlace(string vNew) { g_TextPlace = vNew; }
            }
        }

        public sealed partial class ScreenLabels
        {
            public string Caption1() { return g_Caption1; } public void Caption1(string vNew) { g_Caption1 = vNew; }
            public string Caption2() { return g_Caption2; } public void Caption2(string vNew) { g_Caption2 = vNew; }
            public string Caption3() { return g_Caption3; } public void Caption3(string vNew) { g_Caption3 = vNew; }
            public string Caption4() { return g_Caption4; } public void Caption4(string vNew) { g_Caption4 = vNew; }
            public string Caption5() { return g_Caption5; } public void Caption5(string vNew) { g_Caption5 = vNew; }
            public string Caption6() { return g_Caption6; } public void Caption6(string vNew) { g_Caption6 = vNew; }
            public string Caption7() { return g_Caption7; } public void Caption7(string vNew) { g_Caption7 = vNew; }
            public string Caption8() { return g_Caption8; } public void Caption8(string vNew) { g_Caption8 = vNew; }
        }

        public sealed partial class LoginScreen
        {
            public LoginStyle Style() { return g_Style; } public void Style(LoginStyle vNew) { g_Style = vNew; }
            public LoginLabels Labels() { return g_Labels; } public void Labels(LoginLabels vNew) { g_Labels = vNew; }

            public sealed partial class LoginStyle
            {
                public int Radio() { return g_Radio; } public void Radio(int vNew) { g_Radio = vNew; }
                public SolidBrush BrushBorder() { return g_BrushBorder; } public void BrushBorder(SolidBrush vNew) { g_BrushBorder = vNew; }
                public SolidBrush BrushLine() { return g_BrushLine; } public void BrushLine(SolidBrush vNew) { g_BrushLine = vNew; }
                public Brush BrushTextGreen() { return g_BrushTextGreen; } public void BrushTextGreen(Brush vNew) { g_BrushTextGreen = vNew; }
                public ColorGradient BackGreen() { return g_BackGreen; } public void BackGreen(ColorGradient vNew) { g_BackGreen = vNew; }
                public Brush BrushTextOrange() { return g_BrushTextOrange; } public void BrushTextOrange(Brush vNew) { g_BrushTextOrange = vNew; }
                public ColorGradient BackOrange() { return g_BackOrange; } public void BackOrange(ColorGradient vNew) { g_BackOrange = vNew; }
                public Brush BrushTextWhite() { return g_BrushTextWhite; } public void BrushTextWhite(Brush vNew) { g_BrushTextWhite = vNew; }
                public ColorGradient BackWhite() { return g_BackWhite; } public void BackWhite(ColorGradient vNew) { g_BackWhite = vNew; }
                public Brush BrushTextBlue() { return g_BrushTextBlue; } public void BrushTextBlue(Brush vNew) { g_BrushTextBlue = vNew; }
                public ColorGradient BackBlue() { return g_BackBlue; } public void BackBlue(ColorGradient vNew) { g_BackBlue = vNew; }
                public Brush BrushTextLight() { return g_BrushTextLight; } public void BrushTextLight(Brush vNew) { g_BrushTextLight = vNew; }
                public ColorGradient BackLight() { return g_BackLight; } public void BackLight(ColorGradient vNew) { g_BackLight = vNew; }
                public Brush BrushTextGray() { return g_BrushTextGray; } public void BrushTextGray(Brush vNew) { g_BrushTextGray = vNew; }
                public ColorGradient BackGray() { return g_BackGray; } public void BackGray(ColorGradient vNew) { g_BackGray = vNew; }
                public Brush BrushTextDisabled() { return g_BrushTextDisabled; } public void BrushTextDisabled(Brush vNew) { g_BrushTextDisabled = vNew; }
                public ColorGradient BackDisabled() { return g_BackDisabled; } public void BackDisabled(ColorGradient vNew) { g_BackDisabled = vNew; }
                public Brush BrushTextSilver() { return g_BrushTextSilver; } public void BrushTextSilver(Brush vNew) { g_BrushTextSilver = vNew; }
                public ColorGradient BackSilver() { return g_BackSilver; } public void BackSilver(ColorGradient vNew) { g_BackSilver = vNew; }
                public Font FontNormal() { return g_FontNormal; } public void FontNormal(Font vNew) { g_FontNormal = vNew; }
                public Font FontBold() { return g_FontBold; } public void FontBold(Font vNew) { g_FontBold = vNew; }
            }

            public sealed partial class LoginLabels
            {
                public string[] SoftKeys() { return g_SoftKeys; } public void SoftKeys(string[] vNew) { g_SoftKeys = vNew; }
            }
        }

        public sealed partial class SettingsScreen
        {
            public SettingsLabels Labels() { return g_Labels; } public void Labels(SettingsLabels vNew) { g_Labels = vNew; }
            public SettingsDefaults Defaults() { return g_Defaults; } public void Defaults(SettingsDefaults vNew) { g_Defaults = vNew; }

            public sealed partial class SettingsLabels
            {
                public string Caption1() { return g_Caption1; } public void Caption1(string vNew) { g_Caption1 = vNew; }
                public string Caption2() { return g_Caption2; } public void Caption2(string vNew) { g_Caption2 = vNew; }
                public string Caption3() { return g_Caption3; } public void Caption3(string vNew) { g_Caption3 = vNew; }
                public string Caption4() { return g_Caption4; } public void Caption4(string vNew) { g_Caption4 = vNew; }
                public string Caption5() { return g_Caption5; } public void Caption5(string vNew) { g_Caption5 = vNew; }
                public string Caption6() { return g_Caption6; } public void Caption6(string vNew) { g_Caption6 = vNew; }
                public string Caption7() { return g_Caption7; } public void Caption7(string vNew) { g_Caption7 = vNew; }
                public string Caption8() { return g_Caption8; } public void Caption8(string vNew) { g_Caption8 = vNew; }
                public string Caption9() { return g_Caption9; } public void Caption9(string vNew) { g_Caption9 = vNew; }
            }

            public sealed partial class SettingsDefaults
            {
                public string[] SoftKeys() { return g_SoftKeys; } public void SoftKeys(string[] vNew) { g_SoftKeys = vNew; }
            }
        }

        public sealed partial class ListScreen
        {
            public ListStyle Style() { return g_Style; } public void Style(ListStyle vNew) { g_Style = vNew; }
            public ListLabels Labels() { return g_Labels; } public void Labels(ListLabels vNew) { g_Labels = vNew; }

            public sealed partial class ListStyle
            {
                public int Radio() { return g_Radio; } public void Radio(int vNew) { g_Radio = vNew; }
                public int SepTitulo() { return g_SepTitulo; } public void SepTitulo(int vNew) { g_SepTitulo = vNew; }
                public SolidBrush BrushPlace() { return g_BrushPlace; } public void BrushPlace(SolidBrush vNew) { g_BrushPlace = vNew; }
                public Font FontPlace() { return g_FontPlace; } public void FontPlace(Font vNew) { g_FontPlace = vNew; }
                public SolidBrush BrushLightGray() { return g_BrushLightGray; } public void BrushLightGray(SolidBrush vNew) { g_BrushLightGray = vNew; }
                public SolidBrush BrushTextGray() { return g_BrushTextGray; } public void BrushTextGray(SolidBrush vNew) { g_BrushTextGray = vNew; }
                public ColorGradient BackGray() { return g_BackGray; } public void BackGray(ColorGradient vNew) { g_BackGray = vNew; }
                public SolidBrush BrushLightBlue() { return g_BrushLightBlue; } public void BrushLightBlue(SolidBrush vNew) { g_BrushLightBlue = vNew; }
                public SolidBrush BrushTextBlue() { return g_BrushTextBlue; } public void BrushTextBlue(SolidBrush vNew) { g_BrushTextBlue = vNew; }
                public ColorGradient BackBlue() { return g_BackBlue; } public void BackBlue(ColorGradient vNew) { g_BackBlue = vNew; }
                public SolidBrush BrushLightGreen() { return g_BrushLightGreen; } public void BrushLightGreen(SolidBrush vNew) { g_BrushLightGreen = vNew; }
                public SolidBrush BrushTextGreen() { return g_BrushTextGreen; } public void BrushTextGreen(SolidBrush vNew) { g_BrushTextGreen = vNew; }
                public ColorGradient BackGreen() { return g_BackGreen; } public void BackGreen(ColorGradient vNew) { g_BackGreen = vNew; }
                public SolidBrush BrushLightOrange() { return g_BrushLightOrange; } public void BrushLightOrange(SolidBrush vNew) { g_BrushLightOrange = vNew; }
                public SolidBrush BrushTextOrange() { return g_BrushTextOrange; } public void BrushTextOrange(SolidBrush vNew) { g_BrushTextOrange = vNew; }
                public ColorGradient BackOrange() { return g_BackOrange; } public void BackOrange(ColorGradient vNew) { g_BackOrange = vNew; }
                public Font FontTitulo() { return g_FontTitulo; } public void FontTitulo(Font vNew) { g_FontTitulo = vNew; }
                public Font FontConteido() { return g_FontConteido; } public void FontConteido(Font vNew) { g_FontConteido = vNew; }
                public SolidBrush BrushLine() { return g_BrushLine; } public void BrushLine(SolidBrush vNew) { g_BrushLine = vNew; }
                public SolidBrush BrushShadow() { return g_BrushShadow; } public void BrushShadow(SolidBrush vNew) { g_BrushShadow = vNew; }
            }

            public sealed partial class ListLabels
            {
                public string[] SoftKeys() { return g_SoftKeys; } public void SoftKeys(string[] vNew) { g_SoftKeys = vNew; }
            }
        }

        public sealed partial class HelpScreen
        {
            public HelpLabels Labels() { return g_Labels; } public void Labels(HelpLabels vNew) { g_Labels = vNew; }
            public HelpDefaults Defaults() { return g_Defaults; } public void Defaults(HelpDefaults vNew) { g_Defaults = vNew; }

            public sealed partial class HelpLabels
            {
                public string Caption1() { return g_Caption1; } public void Caption1(string vNew) { g_Caption1 = vNew; }
                public string Caption2() { return g_Caption2; } public void Caption2(string vNew) { g_Caption2 = vNew; }
                public string Caption3() { return g_Caption3; } public void Caption3(string vNew) { g_Caption3 = vNew; }
                public string Caption4() { return g_Caption4; } public void Caption4(string vNew) { g_Caption4 = vNew; }
                public string Caption5() { return g_Caption5; } public void Caption5(string vNew) { g_Caption5 = vNew; }
                public string Caption6() { return g_Caption6; } public void Caption6(string vNew) { g_Caption6 = vNew; }
                public string Caption7() { return g_Caption7; } public void Caption7(string vNew) { g_Caption7 = vNew; }
                public string Caption8() { return g_Caption8; } public void Caption8(string vNew) { g_Caption8 = vNew; }
            }

            public sealed partial class HelpDefaults
            {
                public string[] SoftKeys() { return g_SoftKeys; } public void SoftKeys(string[] vNew) { g_SoftKeys = vNew; }
            }
        }
    }
}
