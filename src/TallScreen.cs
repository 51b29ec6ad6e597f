using System.Drawing;

public sealed class TallLayout2 : SmallScreenLayout
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TallLayout2"/> class.
    /// </summary>
    public TallLayout2()
    {
        Palette.SetWidth(240);
        Palette.SetHeight(400);
        View.GetLayout().GetFooter().SetTop(Palette.GetHeight() - View.GetLayout().GetFooter().GetHeight());
        View.GetLayout().GetContent().SetHeight(
            Palette.GetHeight() -
            View.GetLayout().GetHeader().GetHeight() -
            View.GetLayout().GetToolbar().GetHeight() -
            View.GetLayout().GetFooter().GetHeight());
        View.GetLayout().GetContent().SetBackgroundArea(
            new Rectangle(
                0, View.GetLayout().GetContent().GetTop() - View.GetLayout().GetToolbar().GetHeight(),
                Palette.GetWidth(),
                Palette.GetHeight() + View.GetLayout().GetToolbar().GetHeight()));
        View.GetLayout().GetButtons().SetSize(37);

        View.GetFonts().GetTitle().SetSize(22);
    }
}
