using System.Drawing;

public sealed class SquareLayout2 : SmallScreenLayout
{
    /// <summary>
    /// Initializes an instance of SquareLayout2.
    /// </summary>
    public SquareLayout2()
    {
        GetPalette().SetWidth(320);
        GetPalette().SetHeight(320);
        GetScreens().GetLayout().GetHeader().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetToolbar().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetFooter().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetContent().SetWidth(GetPalette().GetWidth());
        GetScreens().GetLayout().GetContent().SetBackgroundArea(
            new Rectangle(
                0, GetScreens().GetLayout().GetContent().GetTop() - GetScreens().GetLayout().GetToolbar().GetHeight(),
                GetPalette().GetWidth(),
                GetPalette().GetHeight() + GetScreens().GetLayout().GetToolbar().GetHeight()));
    }
}
