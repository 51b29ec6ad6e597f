using System.Drawing;

public sealed class TallLayout2 : SmallScreenLayout
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TallLayout2"/> class.
    /// </summary>
    public TallLayout2()
    {
        Palette.ScreenWidth = 240;
        Palette.ScreenHeight = 400;
        View.GetLayout().GetFooter().SetTop(Palette.ScreenHeight - View.GetLayout().GetFooter().GetHeight());
        View.GetLayout().GetContent().SetHeight(
            Palette.ScreenHeight -
            View.GetLayout().GetHeader().GetHeight() -
            View.GetLayout().GetToolbar().GetHeight() -
            View.GetLayout().GetFooter().GetHeight());
        View.GetLayout().GetContent().SetBackgroundArea(
            new Rectangle(
                0, View.GetLayout().GetContent().GetTop() - View.GetLayout().GetToolbar().GetHeight(),
                Palette.ScreenWidth,
                Palette.ScreenHeight + View.GetLayout().GetToolbar().GetHeight()));
        View.GetLayout().GetButtons().SetSize(37);

        View.GetFonts().GetTitle().SetSize(22);
    }
}
