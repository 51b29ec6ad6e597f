using System.Drawing;

public sealed class SquareLayout2 : SmallScreenLayout
{
    /// <summary>
    /// Initializes an instance of SquareLayout2.
    /// </summary>
    public SquareLayout2()
    {
        Palette.ScreenWidth = 320;
        Palette.ScreenHeight = 320;
        View.GetLayout().GetHeader().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetToolbar().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetFooter().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetContent().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetContent().SetBackgroundArea(
            new Rectangle(
                0, View.GetLayout().GetContent().GetTop() - View.GetLayout().GetToolbar().GetHeight(),
                Palette.ScreenWidth,
                Palette.ScreenHeight + View.GetLayout().GetToolbar().GetHeight()));
    }
}
