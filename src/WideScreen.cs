using System.Drawing;

public sealed class LandscapeLayout : SmallScreenLayout
{
    /// <summary>
    /// Initializes a new instance of the 
    /// <see cref="LandscapeLayout"/> class.
    /// </summary>
    public LandscapeLayout()
    {
        Palette.ScreenWidth = 400;
        Palette.ScreenHeight = 240;
        View.GetLayout().GetHeader().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetHeader().SetHeight(41);
        View.GetLayout().GetToolbar().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetToolbar().SetTop(View.GetLayout().GetHeader().GetHeight());
        View.GetLayout().GetToolbar().SetHeight(44);
        View.GetLayout().GetButtons().SetSize(32);
        View.GetLayout().GetFooter().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetFooter().SetHeight(27);
        View.GetLayout().GetFooter().SetTop(Palette.ScreenHeight - View.GetLayout().GetFooter().GetHeight());
        View.GetLayout().GetContent().SetWidth(Palette.ScreenWidth);
        View.GetLayout().GetContent().SetTop(
            View.GetLayout().GetHeader().GetTop() +
            View.GetLayout().GetHeader().GetHeight() +
            View.GetLayout().GetToolbar().GetHeight());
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
        View.GetFonts().GetTitle().SetSize(17);
    }
}
