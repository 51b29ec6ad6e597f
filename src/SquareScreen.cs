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
        View.Common.GetHeader().SetWidth(Palette.ScreenWidth);
        View.Common.GetToolbar().SetWidth(Palette.ScreenWidth);
        View.Common.GetFooter().SetWidth(Palette.ScreenWidth);
        View.Common.GetContent().SetWidth(Palette.ScreenWidth);
        View.Common.GetContent().SetBackgroundArea(
            new Rectangle(
                0, View.Common.GetContent().GetTop() - View.Common.GetToolbar().GetHeight(),
                Palette.ScreenWidth,
                Palette.ScreenHeight + View.Common.GetToolbar().GetHeight()));
    }
}
