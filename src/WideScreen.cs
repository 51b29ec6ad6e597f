using System.Drawing;

public sealed class LandscapeLayout : SmallScreenLayout
{
    /// <summary>
    /// Initializes a new instance of the 
    /// <see cref="LandscapeLayout"/> class.
    /// </summary>
    public LandscapeLayout()
    {
        GetPalette().SetWidth(400);
        GetPalette().SetHeight(240);
        GetScreens().GetLayout().GetHeader().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetHeader().SetHeight(41);
        GetScreens().GetLayout().GetToolbar().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetToolbar().SetTop(GetScreens().GetLayout().GetHeader().GetHeight());
        GetScreens().GetLayout().GetToolbar().SetHeight(44);
        GetScreens().GetLayout().GetButtons().SetSize(32);
        GetScreens().GetLayout().GetFooter().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetFooter().SetHeight(27);
        GetScreens().GetLayout().GetFooter().SetTop(GetPalette().GetHeight() - GetScreens().GetLayout().GetFooter().GetHeight());
        GetScreens().GetLayout().GetContent().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetContent().SetTop(
            GetScreens().GetLayout().GetHeader().GetTop() +
            GetScreens().GetLayout().GetHeader().GetHeight() +
            GetScreens().GetLayout().GetToolbar().GetHeight());
        GetScreens().GetLayout().GetContent().SetHeight(
            GetPalette().GetHeight() -
            GetScreens().GetLayout().GetHeader().GetHeight() -
            GetScreens().GetLayout().GetToolbar().GetHeight() -
            GetScreens().GetLayout().GetFooter().GetHeight());
        GetScreens().GetLayout().GetContent().SetBackgroundArea(
            new Rectangle(
                0, GetScreens().GetLayout().GetContent().GetTop() - GetScreens().GetLayout().GetToolbar().GetHeight(),
                GetPalette().GetWidth(),
                GetPalette().GetHeight() + GetScreens().GetLayout().GetToolbar().GetHeight()));
        GetScreens().GetFonts().GetTitle().SetSize(17);
    }
}
