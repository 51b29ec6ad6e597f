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
        View.Common.Header.Width = Palette.ScreenWidth;
        View.Common.TitleBar.Width = Palette.ScreenWidth;
        View.Common.ButtonBar.Width = Palette.ScreenWidth;
        View.Common.SelectEvent.Width = Palette.ScreenWidth;
        View.Common.SelectEvent.BackgroundPanelPanelSize = new Rectangle(
                0, View.Common.SelectEvent.Ypos - View.Common.TitleBar.Height,
                Palette.ScreenWidth,
                Palette.ScreenHeight + View.Common.TitleBar.Height);
    }
}
