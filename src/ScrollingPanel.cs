/*
 * Vertically scrolling list area that fills the screen's SelectEvent region below a band as tall
 * as a popup title plus button row, which is the height SearchBox uses. Before each paint it lets
 * its EntryPanel host rebuild the entries when DisplayManager asks for recreation.
 */
using System.Windows.Forms;
using System.Drawing;

public sealed class ScrollingPanel : ContentPanel
{
    public ScrollingPanel()
    {
        int titleHeight = DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.TitleHeight + DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.ButtonHeight;
        boundsTop = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Ypos + titleHeight;
        boundsLeft = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Xpos;
        boundsWidth = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Width;
        boundsHeight = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Height - titleHeight;
        SetScrollBars(ScrollBars.Vertical);
    }

    protected override void OnPaint(System.Drawing.Graphics gfx)
    {
        RefreshIfNeeded();
        base.OnPaint(gfx);
    }

    private void RefreshIfNeeded()
    {
        // Layout is invalidated too, so the rebuilt entries are measured again before drawing.
        if (DisplayManager.NeedsRecreate)
        {
            (GetHost() as EntryPanel).RefreshEntries((GetHost() as EntryPanel).GetMode());
            Dirty = true;
            LayoutValid = false;
        }
    }
}
