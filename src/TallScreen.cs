using System.Drawing;

public sealed class TallLayout2 : SmallScreenLayout
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TallLayout2"/> class.
    /// </summary>
    public TallLayout2()
    {
        GetPalette().SetWidth(240);
        GetPalette().SetHeight(400);
        GetScreens().GetLayout().GetFooter().SetTop(GetPalette().GetHeight() - GetScreens().GetLayout().GetFooter().GetHeight());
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
        GetScreens().GetLayout().GetButtons().SetSize(37);

        GetScreens().GetFonts().GetTitle().SetSize(22);
    }
}
