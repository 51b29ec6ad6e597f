using System.Drawing;

public sealed class SquareLayout2 : SmallScreenLayout
{
    /// <summary>
    /// Initializes an instance of SquareLayout2.
    /// </summary>
    public SquareLayout2()
    {
        Palette.SetWidth(320);
        Palette.SetHeight(320);
        View.GetLayout().GetHeader().SetWidth(Palette.GetWidth());
        View.GetLayout().GetToolbar().SetWidth(Palette.GetWidth());
        View.GetLayout().GetFooter().SetWidth(Palette.GetWidth());
        View.GetLayout().GetContent().SetWidth(Palette.GetWidth());
        View.GetLayout().GetContent().SetBackgroundArea(
            new Rectangle(
                0, View.GetLayout().GetContent().GetTop() - View.GetLayout().GetToolbar().GetHeight(),
                Palette.GetWidth(),
                Palette.GetHeight() + View.GetLayout().GetToolbar().GetHeight()));
    }
}
