using System.Windows.Forms;
using System.Drawing;

public sealed class ScrollingPanel : ContentPanel
{
    public ScrollingPanel()
    {
        int titleHeight = DisplayManager.GetCurrentScreen().dep().dfn().bvg().bvj().bvo() + DisplayManager.GetCurrentScreen().dep().dfn().bvg().bvj().bvp();
        boundsTop = DisplayManager.GetCurrentScreen().dep().btp().dfq().bza() + titleHeight;
        boundsLeft = DisplayManager.GetCurrentScreen().dep().btp().dfq().bzb();
        boundsWidth = DisplayManager.GetCurrentScreen().dep().btp().dfq().bzc();
        boundsHeight = DisplayManager.GetCurrentScreen().dep().btp().dfq().bzd() - titleHeight;
        SetScrollBars(ScrollBars.Vertical);
    }

    protected override void OnPaint(System.Drawing.Graphics gfx)
    {
        RefreshIfNeeded();
        base.OnPaint(gfx);
    }

    private void RefreshIfNeeded()
    {
        if (DisplayManager.NeedsRecreate)
        {
            (GetHost() as EntryPanel).RefreshEntries((GetHost() as EntryPanel).GetMode());
            Dirty = true;
            LayoutValid = false;
        }
    }
}
