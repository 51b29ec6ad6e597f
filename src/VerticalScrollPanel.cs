using System.Drawing;
using System.Windows.Forms;

public sealed class VerticalScrollPanel : ContentPanel {
	public VerticalScrollPanel() {
		var screen = DisplayManager.GetCurrentScreen();
		boundsTop = screen.Theme.Layout.ScrollPanel.Top + screen.Theme.TopBar.Metrics.Height;
		boundsLeft = screen.Theme.Layout.ScrollPanel.Left;
		boundsWidth = screen.Theme.Layout.ScrollPanel.Width;
		boundsHeight = screen.Theme.Layout.ScrollPanel.Height - screen.Theme.TopBar.Metrics.Height;
		SetScrollBars(ScrollBars.Vertical);
	}

	protected override void OnPaint(Graphics tGraphics) {
		rebuildIfNeeded();
		base.OnPaint(tGraphics);
	}

	private void rebuildIfNeeded() {
		if (DisplayManager.NeedsRecreate) {
			(GetHost() as HomeScreen).BuildMenu((GetHost() as HomeScreen).CurrentSelection);
			Dirty = true;
			LayoutValid = false;
		}
	}

	public void UpdateLayout() {
		if (LayoutValid) {
			return;
		}
		ApplyLayout();
		LayoutValid = true;
	}

	public void ApplyLayout() {
	}
}
