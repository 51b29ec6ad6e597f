using System.Drawing;

public sealed class CompactLayout : SmallScreenLayout
{
    /// <summary>
    /// Initializes an instance of CompactLayout.
    /// </summary>
    public CompactLayout()
    {
        Palette.ScreenWidth = 240;
        Palette.ScreenHeight = 240;
        View.Common.GetHeader().SetWidth(Palette.ScreenWidth);
        View.Common.GetHeader().SetHeight(41);
        View.Common.GetToolbar().SetWidth(Palette.ScreenWidth);
        View.Common.GetToolbar().SetTop(View.Common.GetHeader().GetHeight());
        View.Common.GetToolbar().SetHeight(44);
        View.Common.GetButtons().SetSize(32);
        View.Common.GetFooter().SetWidth(Palette.ScreenWidth);
        View.Common.GetFooter().SetHeight(27);
        View.Common.GetFooter().SetTop(Palette.ScreenHeight - View.Common.GetFooter().GetHeight());
        View.Common.GetContent().SetWidth(Palette.ScreenWidth);
        View.Common.GetContent().SetTop(
            View.Common.GetHeader().GetTop() +
            View.Common.GetHeader().GetHeight() +
            View.Common.GetToolbar().GetHeight());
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
        View.GetFonts().SetCaptionSize(17);
    }
}
