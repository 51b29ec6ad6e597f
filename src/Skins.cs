using System;
using System.Drawing;
using System.Reflection;
using Microsoft.WindowsCE.Forms;

public class SmallScreenLayout : LayoutBase {

  // Scales the 480x640 values of LayoutBase to the 240x320 screen.
  public SmallScreenLayout() {
    Halve(this.Palette);
    Halve(this.View);
  }

  private static void Halve(object node) {
    foreach (PropertyInfo property in node.GetType().GetProperties()) {
      if (!property.CanWrite)
        continue;
      object value = property.GetValue(node, null);
      if (value is int) {
        property.SetValue(node, (int)value / 2, null);
      } else if (value is Rectangle) {
        Rectangle r = (Rectangle)value;
        property.SetValue(node, new Rectangle(r.X / 2, r.Y / 2, r.Width / 2, r.Height / 2), null);
      } else if (value != null && value.GetType().Name.StartsWith("Skins")) {
        Halve(value);
      }
    }
  }
}

public class BaseLayout : SmallScreenLayout { }

public class DefaultLayout : LayoutBase { }

public class SquareLayout : LayoutBase {
  public SquareLayout() { Fit(480, 480, 82, 88, 54, 64, 34); }
}

public class WideLayout : LayoutBase {
  public WideLayout() { Fit(640, 480, 82, 88, 54, 64, 34); }
}

public class WideLayout2 : LayoutBase {
  public WideLayout2() { Fit(800, 480, 82, 88, 54, 64, 34); }
}

public class TallLayout : LayoutBase {
  public TallLayout() { Fit(480, 800, 114, 100, 74, 74, 44); }
}


public sealed class SkinsFonts {

  private int captionSize = LayoutBase.GetFontSize(36, false);
  private SolidBrush captionBrush = new SolidBrush(Color.White);

  public void SetCaptionSize(int value) { this.captionSize = value; }
  public Font GetCaptionFont() { return AssetCache.GetLogFont(LayoutBase.GetFontName(true), this.captionSize, LogFontQuality.AntiAliased, LogFontWeight.SemiBold); }
  public SolidBrush GetCaptionBrush() { return this.captionBrush; }
}


public sealed class SkinsListDialog {

  private LayoutBase.SkinsView view;

  public SkinsListDialog(LayoutBase.SkinsView view) { this.view = view; }

  public int GetPadding() { return this.view.Common.Header.Margin; }
  public int GetIconSize() { return this.view.Common.ButtonBar.IconWidth; }
  public int GetBarHeight() { return this.view.Popup.Message.Frame.BorderSize; }
  public SolidBrush GetBarBrush() { return this.view.Menu.Style.BorderBrush; }
  public int GetCornerRadius() { return this.view.Common.ButtonBar.Margin; }
  public ColorGradient GetButtonGradient() { return this.view.Menu.Style.SilverGradient; }
  public ColorGradient GetPressedGradient() { return this.view.Common.EditEvent.CancelSaveBackgroundGradient; }
  public SolidBrush GetSelectedItemBrush() { return this.view.Common.DayView.BackgroundSolidBrush; }
  public SolidBrush GetItemBrush() { return this.view.Popup.Message.Frame.BackgroundBrush; }
  public Font GetItemFont() { return this.view.Popup.Message.Text.TextFont; }
  public Brush GetItemTextBrush() { return this.view.Agenda.Style.PrimaryBrush; }
  public int GetItemHeight() { return this.view.Popup.Message.Text.LineHeight; }
  public int GetSpacing() { return this.view.Common.DayView.Margin; }
}


public sealed class SkinsBox {

  private Rectangle bounds;

  public SkinsBox(int top, int left, int width, int height) { this.bounds = new Rectangle(left, top, width, height); }

  public int GetTop() { return this.bounds.Top; }
  public int GetLeft() { return this.bounds.Left; }
  public int GetWidth() { return this.bounds.Width; }
  public int GetHeight() { return this.bounds.Height; }
}


public class ColorGradient {

  private Color[] colors;
  private GradientMode mode;

  public ColorGradient(Color start, Color end) : this(start, end, GradientMode.Horizontal) { }

  public ColorGradient(Color start, Color end, GradientMode mode) {
    this.colors = new Color[] { start, end };
    this.mode = mode;
  }

  public Color[] GetColors() { return this.colors; }
  public GradientMode GetMode() { return this.mode; }
}

// Numbered like the GradientFill modes (GRADIENT_FILL_RECT_H / _V).
public enum GradientMode {
  Horizontal = 0,
  Vertical = 1
}


namespace IXNENIX.Calendars.Properties {

  internal static class Resources {
    internal const string Arial = "DejaVu Sans";
    internal const string ArialBold = "DejaVu Sans";
    internal const string EditEventError = "checked.png";
    internal const string EditEventErrorInfo = "unchecked.png";
  }
}
