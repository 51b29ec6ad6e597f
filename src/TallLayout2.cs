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
        View.Common.ButtonBar.Ypos = Palette.ScreenHeight - View.Common.ButtonBar.Height;
        View.Common.SelectEvent.Height = Palette.ScreenHeight -
            View.Common.Header.Height -
            View.Common.TitleBar.Height -
            View.Common.ButtonBar.Height;
        View.Common.SelectEvent.BackgroundPanelPanelSize = new Rectangle(
                0, View.Common.SelectEvent.Ypos - View.Common.TitleBar.Height,
                Palette.ScreenWidth,
                Palette.ScreenHeight + View.Common.TitleBar.Height);
        View.Common.EditEvent.CancelSaveRowHeight = 37;

        View.GetFonts().SetCaptionSize(22);
    }
}
