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
        View.Common.Header.Width = Palette.ScreenWidth;
        View.Common.Header.Height = 41;
        View.Common.TitleBar.Width = Palette.ScreenWidth;
        View.Common.TitleBar.Ypos = View.Common.Header.Height;
        View.Common.TitleBar.Height = 44;
        View.Common.EditEvent.CancelSaveRowHeight = 32;
        View.Common.ButtonBar.Width = Palette.ScreenWidth;
        View.Common.ButtonBar.Height = 27;
        View.Common.ButtonBar.Ypos = Palette.ScreenHeight - View.Common.ButtonBar.Height;
        View.Common.SelectEvent.Width = Palette.ScreenWidth;
        View.Common.SelectEvent.Ypos = View.Common.Header.Ypos +
            View.Common.Header.Height +
            View.Common.TitleBar.Height;
        View.Common.SelectEvent.Height = Palette.ScreenHeight -
            View.Common.Header.Height -
            View.Common.TitleBar.Height -
            View.Common.ButtonBar.Height;
        View.Common.SelectEvent.BackgroundPanelPanelSize = new Rectangle(
                0, View.Common.SelectEvent.Ypos - View.Common.TitleBar.Height,
                Palette.ScreenWidth,
                Palette.ScreenHeight + View.Common.TitleBar.Height);
        View.GetFonts().SetCaptionSize(17);
    }
}
