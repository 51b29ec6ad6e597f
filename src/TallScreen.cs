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
        View.Common.GetFooter().SetTop(Palette.ScreenHeight - View.Common.GetFooter().GetHeight());
        View.Common.GetContent().SetHeight(
            Palette.ScreenHeight -
            View.Common.GetHeader().GetHeight() -
            View.Common.GetToolbar().GetHeight() -
            View.Common.GetFooter().GetHeight());
        View.Common.GetContent().SetBackgroundArea(
            new Rectangle(
                0, View.Common.GetContent().GetTop() - View.Common.GetToolbar().GetHeight(),
                Palette.ScreenWidth,
                Palette.ScreenHeight + View.Common.GetToolbar().GetHeight()));
        View.Common.GetButtons().SetSize(37);

        View.GetFonts().SetCaptionSize(22);
    }
}
