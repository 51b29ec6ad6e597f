/*
 * Provides a vertically scrolling content area that fills the SelectEvent region below a message
 * frame's height. Each paint first checks whether the display needs recreating and, if so, asks
 * the home screen host to rebuild its menu.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class VerticalScrollPanel : ContentPanel {
	public VerticalScrollPanel() {
		var screen = DisplayManager.GetCurrentScreen();
		boundsTop = screen.View.Common.SelectEvent.Ypos + screen.View.Popup.Message.Frame.Height;
		boundsLeft = screen.View.Common.SelectEvent.Xpos;
		boundsWidth = screen.View.Common.SelectEvent.Width;
		boundsHeight = screen.View.Common.SelectEvent.Height - screen.View.Popup.Message.Frame.Height;
		SetScrollBars(ScrollBars.Vertical);
	}

	protected override void OnPaint(Graphics tGraphics) {
		rebuildIfNeeded();
		base.OnPaint(tGraphics);
	}

	private void rebuildIfNeeded() {
		// The host is cast to HomeScreen. The menu is rebuilt for its current selection, and the
		// layout is invalidated.
		if (DisplayManager.NeedsRecreate) {
			(GetHost() as HomeScreen).BuildMenu((GetHost() as HomeScreen).CurrentSelection);
			Dirty = true;
			LayoutValid = false;
		}
	}

	public void UpdateLayout() {
		// ApplyLayout runs only once until LayoutValid is cleared.
		if (LayoutValid) {
			return;
		}
		ApplyLayout();
		LayoutValid = true;
	}

	public void ApplyLayout() {
	}
}
