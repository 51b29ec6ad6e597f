/*
 * Builds the visual skin for the calendar screens. A LayoutBase owns one SkinsPalette of shared
 * colors and one SkinsView, which is a tree of nested sections: common bars, texts, menu, event
 * list, agenda, settings, options and popup. The section constructors fill in pixel geometry for a
 * 480 by 640 screen, brushes, fonts from AssetCache and strings from StringTable. Font names and
 * sizes come from the static helpers GetFontName and GetFontSize, which read the static
 * RightToLeft flag and AssetCache.useHighDensity at the moment each section is built. A derived
 * layout can call Fit to overwrite the common bar geometry for another screen size. Dispose walks
 * the same tree, disposing brushes and releasing cached fonts by recomputing the arguments that
 * were used to get them.
 */
using System;
using System.Drawing;
using Microsoft.WindowsCE.Forms;

using IXNENIX.Calendars.Properties;

/// <summary>
/// Root of the skin. The constructor builds a full default skin, so a derived class that calls Fit
/// from its own constructor always adjusts an object that already exists, because the base
/// constructor has run first.
/// </summary>
public class LayoutBase : IDisposable {

  /// <summary>
  /// Shared by every layout and read on each call to GetFontSize(int) and GetFontName. Set it
  /// before constructing a LayoutBase, because every font is fetched inside the section
  /// constructors. A later change does not touch fonts that already exist.
  /// </summary>
  public static bool RightToLeft = false;

  /// <summary>
  /// The palette is built first and the view second. Building the view creates every nested
  /// section, and with them all the brushes and all the AssetCache fonts this layout holds.
  /// </summary>
  public LayoutBase() {
    this.Palette = new SkinsPalette();
    this.View = new SkinsView();
  }

  static LayoutBase() { }

  public SkinsPalette Palette { get; set; }

  public SkinsView View { get; set; }

  // Sets the screen size and the bar heights the way the small screens do (CompactLayout).
  protected void Fit(int width, int height, int headerHeight, int toolbarHeight, int footerHeight, int itemHeight, int captionSize) {
    // Cached once so the assignments below all target the same SkinsCommon instance, even if
    // View.Common were replaced while this method runs.
    SkinsView.SkinsCommon common = this.View.Common;
    // The chained assignment gives the palette and four sections the same width. No Xpos is
    // touched, so each section keeps the x offset it already has (0 by default).
    this.Palette.ScreenWidth = common.Header.Width = common.TitleBar.Width = common.ButtonBar.Width = common.SelectEvent.Width = width;
    this.Palette.ScreenHeight = height;
    // The header height is also the title bar's top edge, so the title bar starts exactly where
    // the header ends.
    common.Header.Height = common.TitleBar.Ypos = headerHeight;
    common.TitleBar.Height = toolbarHeight;
    common.ButtonBar.Height = footerHeight;
    // The button bar is anchored to the bottom of the screen. For height 640 and footerHeight 74
    // it starts at 566.
    common.ButtonBar.Ypos = height - footerHeight;
    // The stack from the top is header, title bar, then the select area. The select area fills
    // whatever the three bars leave. Traced with (480, 640, 114, 100, 74, ...): it starts at
    // 114+100=214 and is 640-114-100-74=352 high, which equals the constructor defaults. Nothing
    // checks the sum, so bars taller than the screen give a negative height here.
    common.SelectEvent.Ypos = headerHeight + toolbarHeight;
    common.SelectEvent.Height = height - headerHeight - toolbarHeight - footerHeight;
    // The background panel runs from the bottom of the header to the top of the button bar,
    // covering both the title bar and the select area. With the default numbers this gives (0,
    // 114, 480, 640-114-74=452), which matches the SkinsSelectEvent default.
    common.SelectEvent.BackgroundPanelPanelSize = new Rectangle(0, headerHeight, width, height - headerHeight - footerHeight);
    // itemHeight is used only for the edit screen's cancel/save row, replacing its default of 72.
    common.EditEvent.CancelSaveRowHeight = itemHeight;
    // captionSize is handed to the view's single SkinsFonts instance, the same object every
    // GetFonts call returns.
    this.View.GetFonts().SetCaptionSize(captionSize);
  }


  #region IDisposable Members

  /// <summary>
  /// Disposes the palette first and then the view tree. The view's font releases recompute their
  /// names and sizes from RightToLeft and AssetCache.useHighDensity, so both must hold the values
  /// they had when this object was built. Otherwise the release arguments differ from the ones used
  /// to get the fonts.
  /// </summary>
  public void Dispose() {
    this.Palette.Dispose();
    this.View.Dispose();
  }

  #endregion


  #region Visual Helpers

  /// <summary>
  /// Uses the current value of the static RightToLeft flag, so the same size can give different
  /// results before and after that flag changes.
  /// </summary>
  public static int GetFontSize(int size) {
    return LayoutBase.GetFontSize(size, RightToLeft);
  }

  /// <summary>
  /// Integer halving comes first when high density is off, then the right-to-left factor 1.7 is
  /// applied and truncated by the int cast. Example for 24: with high density and rightToLeft it
  /// gives 40 (from 40.8); with low density and rightToLeft it gives 12 and then 20 (from 20.4);
  /// with low density only it gives 12. Odd sizes lose their remainder, so 25 becomes 12.
  /// </summary>
  public static int GetFontSize(int size, bool rightToLeft) {
    if (!AssetCache.useHighDensity) size /= 2;
    if (!rightToLeft)
      return size;

    return (int)(size * 1.7);
  }

  /// <summary>
  /// Same as GetFontName(false): the result depends only on RightToLeft.
  /// </summary>
  public static string GetFontName() {
    return GetFontName(false);
  }

  /// <summary>
  /// Returns the ArialBold resource unless the layout is right-to-left and bold was not requested.
  /// So left-to-right text always gets the ArialBold resource, and only right-to-left text without
  /// hasBold gets the plain Arial resource.
  /// </summary>
  public static string GetFontName(bool hasBold) {
    if (!LayoutBase.RightToLeft || hasBold) {
      return Resources.ArialBold;
    }

    return Resources.Arial;
  }
  #endregion


  #region SkinsPalette

  /// <summary>
  /// Shared screen size and base colors. The defaults of 480 by 640 match the widths and positions
  /// hard-coded in the view sections.
  /// </summary>
  public sealed class SkinsPalette : IDisposable {

    public SkinsPalette() {
      this.ScreenWidth = 480;
      this.ScreenHeight = 640;
      // Background and shadow share one color, and silver and panel share another. These are
      // separate properties, so changing one color does not change its twin.
      this.BackgroundColor = Color.FromArgb(143, 139, 140);
      this.LightColor = Color.FromArgb(247, 247, 247);
      this.SilverColor = Color.FromArgb(213, 213, 213);
      this.PanelColor = Color.FromArgb(213, 213, 213);
      this.ShadowColor = Color.FromArgb(143, 139, 140);
      // Each brush is created from the color value at this moment. Color is a struct, so a later
      // change to BackgroundColor does not recolor BackgroundBrush.
      this.BackgroundBrush = new SolidBrush(this.BackgroundColor);
      this.WhiteBrush = new SolidBrush(Color.White);
      // ShadowGradientInverted uses the same two colors as ShadowGradient with the ends swapped.
      // PanelGradient and SelectedPanelGradient are two separate instances built from the same
      // colors.
      this.ShadowGradient = new ColorGradient(this.ShadowColor, this.SilverColor, GradientMode.Vertical);
      this.ShadowGradientInverted = new ColorGradient(this.SilverColor, this.ShadowColor, GradientMode.Vertical);
      this.PanelGradient = new ColorGradient(this.PanelColor, this.LightColor, GradientMode.Vertical);
      this.SelectedPanelGradient = new ColorGradient(this.PanelColor, this.LightColor, GradientMode.Vertical);
    }

    public int ScreenWidth { get; set; }
    public int ScreenHeight { get; set; }
    public Color BackgroundColor { get; set; }
    public Color LightColor { get; set; }
    public Color SilverColor { get; set; }
    public Color PanelColor { get; set; }
    public Color ShadowColor { get; set; }
    /// <summary>
    /// The setters are plain auto-properties. A brush assigned here is the one Dispose will dispose
    /// later, and the brush it replaces is not disposed by the setter.
    /// </summary>
    public SolidBrush BackgroundBrush { get; set; }
    public SolidBrush WhiteBrush { get; set; }
    public ColorGradient ShadowGradient { get; set; }
    public ColorGradient ShadowGradientInverted { get; set; }
    public ColorGradient PanelGradient { get; set; }
    public ColorGradient SelectedPanelGradient { get; set; }

    /// <summary>
    /// Only the two SolidBrush objects are disposed here; the Color properties are plain values.
    /// </summary>
    public void Dispose() {
      this.BackgroundBrush.Dispose();
      this.WhiteBrush.Dispose();
    }
  }

  #endregion


  #region SkinsView

  /// <summary>
  /// Groups the per-screen sections. Each section owns its own brushes and fonts and releases them
  /// in its own Dispose, which this class calls in turn.
  /// </summary>
  public sealed class SkinsView : IDisposable {

    public SkinsView() {
      this.Common = new SkinsCommon();
      this.Texts = new SkinsTexts();
      this.Menu = new SkinsMenu();
      this.EventList = new SkinsEventList();
      this.Agenda = new SkinsAgenda();
      this.Settings = new SkinsSettings();
      this.Options = new SkinsOptions();
      this.Popup = new SkinsPopup();
    }

    public SkinsCommon Common { get; set; }
    public SkinsTexts Texts { get; set; }
    public SkinsMenu Menu { get; set; }
    public SkinsEventList EventList { get; set; }
    public SkinsAgenda Agenda { get; set; }
    public SkinsSettings Settings { get; set; }
    public SkinsOptions Options { get; set; }
    public SkinsPopup Popup { get; set; }

    /// <summary>
    /// A single fonts object per view, created with the view. GetFonts returns this same instance,
    /// and it is the object Fit adjusts through SetCaptionSize.
    /// </summary>
    private SkinsFonts fonts = new SkinsFonts();

    public SkinsFonts GetFonts() { return this.fonts; }
    /// <summary>
    /// A new SkinsBox is built on each call from the current values, so it reflects any changes Fit
    /// made. The arguments are the select area's Ypos, Xpos and Width plus the popup frame height.
    /// With the defaults that is 214, 0, 480 and 42+70=112.
    /// </summary>
    public SkinsBox GetDateRangeBoxLayout() { return new SkinsBox(this.Common.SelectEvent.Ypos, this.Common.SelectEvent.Xpos, this.Common.SelectEvent.Width, this.Popup.Message.Frame.Height); }
    /// <summary>
    /// A new dialog layout is created on each call, and this view is passed in as its source.
    /// </summary>
    public SkinsListDialog GetListDialog() { return new SkinsListDialog(this); }

    /// <summary>
    /// Calls Dispose on all eight sections in the order they were built. Any section replaced
    /// through its setter is disposed in place of the original.
    /// </summary>
    public void Dispose() {
      this.Common.Dispose();
      this.Texts.Dispose();
      this.Menu.Dispose();
      this.EventList.Dispose();
      this.Agenda.Dispose();
      this.Settings.Dispose();
      this.Options.Dispose();
      this.Popup.Dispose();
    }


    #region SkinsCommon

    /// <summary>
    /// Geometry shared by the screens. The defaults stack vertically on the 640-pixel screen:
    /// header from 0 to 114, title bar from 114 to 214, select area from 214 to 566, and button bar
    /// from 566 to 640.
    /// </summary>
    public sealed class SkinsCommon : IDisposable {

      public SkinsCommon() {
        this.Header = new SkinsHeader();
        this.TitleBar = new SkinsTitleBar();
        this.ButtonBar = new SkinsButtonBar();
        this.SelectEvent = new SkinsSelectEvent();
        this.DayView = new SkinsDayView();
        this.EditEvent = new SkinsEditEvent();
      }

      public SkinsHeader Header { get; set; }
      public SkinsTitleBar TitleBar { get; set; }
      public SkinsButtonBar ButtonBar { get; set; }
      public SkinsSelectEvent SelectEvent { get; set; }
      public SkinsDayView DayView { get; set; }
      public SkinsEditEvent EditEvent { get; set; }

      public void Dispose() {
        this.Header.Dispose();
        this.TitleBar.Dispose();
        this.ButtonBar.Dispose();
        this.SelectEvent.Dispose();
        this.DayView.Dispose();
        this.EditEvent.Dispose();
      }


      /// <summary>
      /// Top strip of the screen. Its height of 114 is the same number used as the title bar's
      /// default top edge, and Fit keeps the two equal.
      /// </summary>
      public sealed class SkinsHeader : IDisposable {

        public SkinsHeader() {
          this.Xpos = 0;
          this.Ypos = 0;
          this.Width = 480;
          this.Height = 114;
          this.Margin = 4;
          this.DayColumnWidth = 73;
          this.MonthColumnWidth = 73;
          // The strings are read from StringTable once, at construction. Later changes to the
          // table do not reach these properties.
          this.Text1 = StringTable.Get(196017409);
          this.Text2 = StringTable.Get(196017426);
          this.Text3 = StringTable.Get(196014840);
          this.Text4 = StringTable.Get(196014798);
        }

        public int Xpos { get; set; }
        public int Ypos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Margin { get; set; }
        public int DayColumnWidth { get; set; }
        public int MonthColumnWidth { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }

        public void Dispose() {
        }
      }


      /// <summary>
      /// Second strip, directly under the header. Its brushes and three cached fonts are owned by
      /// this object.
      /// </summary>
      public sealed class SkinsTitleBar : IDisposable {

        public SkinsTitleBar() {
          this.Ypos = 114;
          this.Xpos = 0;
          this.Width = 480;
          this.Height = 100;
          this.Margin = 4;
          this.LineSize = 2;
          this.BackgroundGradient = new ColorGradient(Color.FromArgb(227, 227, 227), Color.FromArgb(149, 145, 146), GradientMode.Vertical);
          this.TitleBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
          this.SubtitleBrush = new SolidBrush(Color.FromArgb(153, 153, 153));
          this.InfoBrush = new SolidBrush(Color.FromArgb(110, 110, 110));
          this.CounterBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
          // The three fonts follow RightToLeft and the density setting through the helpers.
          // SubtitleFont and InfoFont are requested with identical arguments.
          this.TitleFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(28), LogFontQuality.AntiAliased, LogFontWeight.Medium);
          this.SubtitleFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          this.InfoFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
        }

        public int Ypos { get; set; }
        public int Xpos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Margin { get; set; }
        public int LineSize { get; set; }
        public ColorGradient BackgroundGradient { get; set; }
        public SolidBrush TitleBrush { get; set; }
        public SolidBrush SubtitleBrush { get; set; }
        public SolidBrush InfoBrush { get; set; }
        public SolidBrush CounterBrush { get; set; }
        public Font TitleFont { get; set; }
        public Font SubtitleFont { get; set; }
        public Font InfoFont { get; set; }

        /// <summary>
        /// Each font release repeats the exact name, size, quality and weight of one GetLogFont
        /// call in the constructor. The 24 SemiBold release appears twice because that font was
        /// requested twice.
        /// </summary>
        public void Dispose() {
          this.TitleBrush.Dispose();
          this.SubtitleBrush.Dispose();
          this.InfoBrush.Dispose();
          this.CounterBrush.Dispose();
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(28), LogFontQuality.AntiAliased, LogFontWeight.Medium);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
        }
      }


      /// <summary>
      /// Bottom strip of the screen. The default Ypos of 566 is 640 minus the height of 74, which
      /// is the same relation Fit computes.
      /// </summary>
      public sealed class SkinsButtonBar : IDisposable {

        public SkinsButtonBar() {
          this.Height = 74;
          this.Ypos = 566;
          this.Xpos = 0;
          this.Width = 480;
          this.Margin = 4;
          this.IconWidth = 38;
          this.IconHeight = 38;
        }

        public int Height { get; set; }
        public int Ypos { get; set; }
        public int Xpos { get; set; }
        public int Width { get; set; }
        public int Margin { get; set; }
        public int IconWidth { get; set; }
        public int IconHeight { get; set; }

        public void Dispose() {
        }
      }


      /// <summary>
      /// Area between the title bar and the button bar. The default Ypos of 214 is 114+100, and the
      /// height of 352 is 566-214.
      /// </summary>
      public sealed class SkinsSelectEvent : IDisposable {

        public SkinsSelectEvent() {
          this.Ypos = 214;
          this.Xpos = 0;
          this.Width = 480;
          this.Height = 352;
          this.HeaderTitleFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.Normal);
          // Spans from the header bottom (114) to the button bar top (114+452=566) across the full
          // width of 480. Fit rebuilds it with the same rule.
          this.BackgroundPanelPanelSize = new Rectangle(0, 114, 480, 452);
        }

        public int Ypos { get; set; }
        public int Xpos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Font HeaderTitleFont { get; set; }
        public Rectangle BackgroundPanelPanelSize { get; set; }

        public void Dispose() {
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.Normal);
        }
      }


      /// <summary>
      /// Colors, row sizes and four SemiBold ClearType fonts for the day view. Dispose releases all
      /// four fonts with matching arguments.
      /// </summary>
      public sealed class SkinsDayView : IDisposable {

        public SkinsDayView() {
          this.Margin = 4;
          this.BorderBrush = new SolidBrush(Color.FromArgb(143, 139, 140));
          this.BackgroundTitlesRowHeight = 20;
          this.BackgroundWeekDayColumnWidth = 50;
          this.BackgroundMonthColumnWidth = 50;
          this.BackgroundDateRowHeight = 20;
          this.BackgroundEventTitleRowHeight = 38;
          this.BackgroundSolidBrush = new SolidBrush(Color.FromArgb(202, 237, 164));
          this.SelectedBackgroundBrush = new SolidBrush(Color.FromArgb(247, 247, 247));
          this.WeekDayBrush = new SolidBrush(Color.FromArgb(103, 103, 103));
          this.DateBrush = new SolidBrush(Color.FromArgb(102, 102, 102));
          this.MonthBrush = new SolidBrush(Color.FromArgb(192, 192, 192));
          // The requested sizes of 32, 28, 34 and 46 go through GetFontSize. On a low-density
          // right-to-left device, for example, 46 becomes 23 and then 39.
          this.WeekDayFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          this.DateFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(28), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          this.MonthFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(34), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          this.EventTitleFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(46), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          this.EventTitleBrush = new SolidBrush(Color.FromArgb(90, 90, 90));
        }

        public int Margin { get; set; }
        public SolidBrush BorderBrush { get; set; }
        public int BackgroundTitlesRowHeight { get; set; }
        public int BackgroundWeekDayColumnWidth { get; set; }
        public int BackgroundMonthColumnWidth { get; set; }
        public int BackgroundDateRowHeight { get; set; }
        public int BackgroundEventTitleRowHeight { get; set; }
        public SolidBrush BackgroundSolidBrush { get; set; }
        public SolidBrush SelectedBackgroundBrush { get; set; }
        public SolidBrush WeekDayBrush { get; set; }
        public SolidBrush DateBrush { get; set; }
        public SolidBrush MonthBrush { get; set; }
        public Font WeekDayFont { get; set; }
        public Font DateFont { get; set; }
        public Font MonthFont { get; set; }
        public Font EventTitleFont { get; set; }
        public SolidBrush EventTitleBrush { get; set; }

        public void Dispose() {
          this.BorderBrush.Dispose();
          this.BackgroundSolidBrush.Dispose();
          this.SelectedBackgroundBrush.Dispose();
          this.WeekDayBrush.Dispose();
          this.DateBrush.Dispose();
          this.MonthBrush.Dispose();
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(28), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(34), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(46), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          this.EventTitleBrush.Dispose();
        }
      }


      /// <summary>
      /// Owns the largest set of brushes and fonts among the common sections. Its Dispose releases
      /// each font it requests with the same arguments.
      /// </summary>
      public sealed class SkinsEditEvent : IDisposable {

        public SkinsEditEvent() {
          this.HeaderRowHeight = 32;
          this.HeaderTitleFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          // GetFontName(true) always gives the bold name, and GetFontSize(24, false) skips the
          // right-to-left factor. This font therefore changes only with the density setting (24 or
          // 12), whatever the text direction is.
          this.HeaderTitleFontInfo = AssetCache.GetLogFont(LayoutBase.GetFontName(true), LayoutBase.GetFontSize(24, false), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          this.HeaderTitleBrush = new SolidBrush(Color.White);
          this.HeaderTitleBrushInfo = new SolidBrush(Color.FromArgb(160, 160, 160));
          this.HeaderTitleLineSize = 2;
          this.BackgroundColor = new SolidBrush(Color.FromArgb(200, 200, 200));
          this.BackgroundButtonsPanelColor = new SolidBrush(Color.FromArgb(230, 230, 230));
          this.CancelSaveBackgroundColor = new SolidBrush(Color.FromArgb(163, 217, 123));
          this.CancelSaveBackgroundGradient = new ColorGradient(Color.FromArgb(163, 217, 123), Color.FromArgb(202, 237, 164), GradientMode.Vertical);
          this.DateColumnWidth = 48;
          this.TimeColumnWidth = 48;
          this.AlarmButtonWidth = 14;
          this.RepeatTypeColumnWidth = 14;
          this.CheckBoxColumnWidth = 78;
          this.Line1RowHeight = 30;
          this.RowSpacing = 12;
          this.DateFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.ClearType, LogFontWeight.Normal);
          this.TimeFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.ClearType, LogFontWeight.Normal);
          // Size 32 is passed directly without GetFontSize, so these two bold fonts stay at 32
          // whatever the density or text direction. Dispose releases them with the same unscaled
          // 32.
          this.DateBoldFont = AssetCache.GetLogFont(LayoutBase.GetFontName(true), 32, LogFontQuality.ClearType, LogFontWeight.Normal);
          this.TimeBoldFont = AssetCache.GetLogFont(LayoutBase.GetFontName(true), 32, LogFontQuality.ClearType, LogFontWeight.Normal);
          this.LabelFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(20), LogFontQuality.ClearType, LogFontWeight.Medium);
          this.HeaderTextSolidBrush = new SolidBrush(Color.FromArgb(60, 60, 60));
          this.HeaderTextSolidBrushInfo = new SolidBrush(Color.FromArgb(80, 80, 100));
          this.HeaderTextSolidBrushError = new SolidBrush(Color.FromArgb(120, 120, 120));
          // The default of 72 holds only until a derived layout calls Fit, which writes its
          // itemHeight here.
          this.CancelSaveRowHeight = 72;
          // These two messages come from Resources, unlike the other section texts, which are read
          // from StringTable.
          this.CommonError = Resources.EditEventError;
          this.CommonErrorInfo = Resources.EditEventErrorInfo;
        }

        public int HeaderRowHeight { get; set; }
        public Font HeaderTitleFont { get; set; }
        public Font HeaderTitleFontInfo { get; set; }
        public Brush HeaderTitleBrush { get; set; }
        public Brush HeaderTitleBrushInfo { get; set; }
        public int HeaderTitleLineSize { get; set; }
        public SolidBrush BackgroundColor { get; set; }
        public SolidBrush BackgroundButtonsPanelColor { get; set; }
        public SolidBrush CancelSaveBackgroundColor { get; set; }
        public ColorGradient CancelSaveBackgroundGradient { get; set; }
        public int DateColumnWidth { get; set; }
        public int TimeColumnWidth { get; set; }
        public int AlarmButtonWidth { get; set; }
        public int RepeatTypeColumnWidth { get; set; }
        public int CheckBoxColumnWidth { get; set; }
        public int Line1RowHeight { get; set; }
        public int RowSpacing { get; set; }
        public Font DateFont { get; set; }
        public Font TimeFont { get; set; }
        public Font DateBoldFont { get; set; }
        public Font TimeBoldFont { get; set; }
        public Font LabelFont { get; set; }
        public Brush HeaderTextSolidBrush { get; set; }
        public Brush HeaderTextSolidBrushInfo { get; set; }
        public Brush HeaderTextSolidBrushError { get; set; }
        public int CancelSaveRowHeight { get; set; }
        public string CommonError { get; set; }
        public string CommonErrorInfo { get; set; }

        /// <summary>
        /// The release order differs from the creation order, but each release matches one
        /// GetLogFont call in name, size, quality and weight, including the two unscaled bold 32
        /// fonts.
        /// </summary>
        public void Dispose() {
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(true), LayoutBase.GetFontSize(24, false), LogFontQuality.ClearType, LogFontWeight.SemiBold);
          this.HeaderTitleBrush.Dispose();
          this.HeaderTitleBrushInfo.Dispose();
          this.BackgroundColor.Dispose();
          this.BackgroundButtonsPanelColor.Dispose();
          this.CancelSaveBackgroundColor.Dispose();
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.ClearType, LogFontWeight.Normal);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.ClearType, LogFontWeight.Normal);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(true), 32, LogFontQuality.ClearType, LogFontWeight.Normal);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(true), 32, LogFontQuality.ClearType, LogFontWeight.Normal);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(20), LogFontQuality.ClearType, LogFontWeight.Medium);
          this.HeaderTextSolidBrush.Dispose();
          this.HeaderTextSolidBrushInfo.Dispose();
          this.HeaderTextSolidBrushError.Dispose();
        }
      }
    }

    #endregion


    #region SkinsTexts

    /// <summary>
    /// Labels shared across screens, each read once from StringTable when the view is built.
    /// </summary>
    public sealed class SkinsTexts : IDisposable {

      public SkinsTexts() {
        this.Today = StringTable.Get(196014774);
        this.Records = StringTable.Get(196014748);
        this.Settings = StringTable.Get(196014693);
        this.Reports = StringTable.Get(196014667);
        this.Exit = StringTable.Get(196014748);
        this.Text6 = StringTable.Get(196014686);
        this.Text7 = StringTable.Get(196000387);
        this.Text8 = StringTable.Get(196014624);
        this.Text9 = StringTable.Get(196014642);
      }

      public string Today { get; set; }
      public string Records { get; set; }
      public string Settings { get; set; }
      public string Reports { get; set; }
      public string Exit { get; set; }
      public string Text6 { get; set; }
      public string Text7 { get; set; }
      public string Text8 { get; set; }
      public string Text9 { get; set; }

      public void Dispose() {
      }
    }

    #endregion


    #region SkinsMenu

    /// <summary>
    /// Menu screen skin, made of a style part and a buttons part that are disposed together.
    /// </summary>
    public sealed class SkinsMenu : IDisposable {

      public SkinsMenu() {
        this.Style = new SkinsMenuStyle();
        this.Buttons = new SkinsMenuButtons();
      }

      public SkinsMenuStyle Style { get; set; }
      public SkinsMenuButtons Buttons { get; set; }

      public void Dispose() {
        this.Style.Dispose();
        this.Buttons.Dispose();
      }


      /// <summary>
      /// Button colors for the menu. Each color scheme is a text brush plus a background gradient,
      /// and the text brushes are typed as Brush so that any brush kind can be assigned.
      /// </summary>
      public sealed class SkinsMenuStyle : IDisposable {

        public SkinsMenuStyle() {
          this.BorderSize = 2;
          this.BorderBrush = new SolidBrush(Color.FromArgb(197, 197, 197));
          this.SelectedBorderBrush = new SolidBrush(Color.FromArgb(197, 197, 197));
          this.GreenTextBrush = new SolidBrush(Color.White);
          this.GreenGradient = new ColorGradient(Color.FromArgb(167, 225, 103), Color.FromArgb(101, 192, 35), GradientMode.Vertical);
          this.OrangeTextBrush = new SolidBrush(Color.White);
          this.OrangeGradient = new ColorGradient(Color.FromArgb(250, 218, 78), Color.FromArgb(241, 156, 17), GradientMode.Vertical);
          this.WhiteTextBrush = new SolidBrush(Color.FromArgb(70, 70, 70));
          this.WhiteGradient = new ColorGradient(Color.White, Color.White);
          this.BlueTextBrush = new SolidBrush(Color.White);
          this.BlueGradient = new ColorGradient(Color.FromArgb(131, 195, 238), Color.FromArgb(54, 138, 207), GradientMode.Vertical);
          this.LightTextBrush = new SolidBrush(Color.FromArgb(70, 70, 70));
          this.LightGradient = new ColorGradient(Color.FromArgb(230, 230, 230), Color.FromArgb(230, 230, 230));
          this.GreyTextBrush = new SolidBrush(Color.White);
          this.GreyGradient = new ColorGradient(Color.FromArgb(143, 139, 140), Color.FromArgb(94, 94, 94), GradientMode.Vertical);
          this.DisabledTextBrush = new SolidBrush(Color.FromArgb(195, 195, 195));
          this.DisabledGradient = new ColorGradient(Color.White, Color.White);
          this.SilverTextBrush = new SolidBrush(Color.White);
          this.SilverGradient = new ColorGradient(Color.FromArgb(213, 213, 213), Color.FromArgb(136, 136, 136), GradientMode.Vertical);
          // The normal and bold text fonts differ only in weight, and both are scaled by
          // GetFontSize.
          this.TextFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.AntiAliased, LogFontWeight.Normal);
          this.BoldTextFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
        }

        public int BorderSize { get; set; }
        public SolidBrush BorderBrush { get; set; }
        public SolidBrush SelectedBorderBrush { get; set; }
        public Brush GreenTextBrush { get; set; }
        public ColorGradient GreenGradient { get; set; }
        public Brush OrangeTextBrush { get; set; }
        public ColorGradient OrangeGradient { get; set; }
        public Brush WhiteTextBrush { get; set; }
        public ColorGradient WhiteGradient { get; set; }
        public Brush BlueTextBrush { get; set; }
        public ColorGradient BlueGradient { get; set; }
        public Brush LightTextBrush { get; set; }
        public ColorGradient LightGradient { get; set; }
        public Brush GreyTextBrush { get; set; }
        public ColorGradient GreyGradient { get; set; }
        public Brush DisabledTextBrush { get; set; }
        public ColorGradient DisabledGradient { get; set; }
        public Brush SilverTextBrush { get; set; }
        public ColorGradient SilverGradient { get; set; }
        public Font TextFont { get; set; }
        public Font BoldTextFont { get; set; }

        /// <summary>
        /// Disposes the two border brushes and all eight text brushes, then releases the two fonts
        /// with their construction arguments.
        /// </summary>
        public void Dispose() {
          this.BorderBrush.Dispose();
          this.SelectedBorderBrush.Dispose();
          this.GreenTextBrush.Dispose();
          this.OrangeTextBrush.Dispose();
          this.WhiteTextBrush.Dispose();
          this.BlueTextBrush.Dispose();
          this.LightTextBrush.Dispose();
          this.GreyTextBrush.Dispose();
          this.DisabledTextBrush.Dispose();
          this.SilverTextBrush.Dispose();
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.AntiAliased, LogFontWeight.Normal);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(32), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
        }
      }


      /// <summary>
      /// Five labels are read once from StringTable, one per array position. Readers index into
      /// Labels by position.
      /// </summary>
      public sealed class SkinsMenuButtons : IDisposable {

        public SkinsMenuButtons() {
          string[] labels = new string[5];
          labels[0] = StringTable.Get(196014599);
          labels[1] = StringTable.Get(196014624);
          labels[2] = StringTable.Get(196014748);
          labels[3] = StringTable.Get(196014614);
          labels[4] = StringTable.Get(196015088);
          this.Labels = labels;
        }

        public string[] Labels { get; set; }

        public void Dispose() {
        }
      }
    }

    #endregion


    #region SkinsAgenda

    /// <summary>
    /// Agenda screen skin, holding its style, texts and button labels.
    /// </summary>
    public sealed class SkinsAgenda : IDisposable {

      public SkinsAgenda() {
        this.Style = new SkinsAgendaStyle();
        this.Texts = new SkinsAgendaTexts();
        this.Buttons = new SkinsAgendaButtons();
      }

      public SkinsAgendaStyle Style { get; set; }
      public SkinsAgendaTexts Texts { get; set; }
      public SkinsAgendaButtons Buttons { get; set; }

      public void Dispose() {
        this.Style.Dispose();
        this.Texts.Dispose();
        this.Buttons.Dispose();
      }


      /// <summary>
      /// Row height and the text brushes and fonts used for agenda rows. PrimaryFont and
      /// SecondaryFont are requested with identical arguments.
      /// </summary>
      public sealed class SkinsAgendaStyle : IDisposable {

        public SkinsAgendaStyle() {
          this.RowHeight = 75;
          this.SmallBrush = new SolidBrush(Color.FromArgb(144, 144, 144));
          this.SecondaryBrush = new SolidBrush(Color.FromArgb(85, 85, 85));
          this.PrimaryBrush = new SolidBrush(Color.FromArgb(85, 85, 85));
          this.SelectedBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
          this.SmallFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.Medium);
          this.SecondaryFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(44), LogFontQuality.AntiAliased, LogFontWeight.Medium);
          this.PrimaryFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(44), LogFontQuality.AntiAliased, LogFontWeight.Medium);
        }

        public int RowHeight { get; set; }
        public Font PrimaryFont { get; set; }
        public Font SecondaryFont { get; set; }
        public Font SmallFont { get; set; }
        public Brush SelectedBrush { get; set; }
        public Brush PrimaryBrush { get; set; }
        public Brush SecondaryBrush { get; set; }
        public Brush SmallBrush { get; set; }

        public void Dispose() {
          this.SmallBrush.Dispose();
          this.SecondaryBrush.Dispose();
          this.PrimaryBrush.Dispose();
          this.SelectedBrush.Dispose();
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.Medium);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(44), LogFontQuality.AntiAliased, LogFontWeight.Medium);
        }
      }


      /// <summary>
      /// Eleven strings read once from StringTable at construction.
      /// </summary>
      public sealed class SkinsAgendaTexts : IDisposable {

        public SkinsAgendaTexts() {
          this.Text1 = StringTable.Get(196014624);
          this.Text2 = StringTable.Get(196014614);
          this.Text3 = StringTable.Get(196014748);
          this.Text4 = StringTable.Get(196000405);
          this.Text5 = StringTable.Get(196000356);
          this.Text6 = StringTable.Get(196000331);
          this.Text7 = StringTable.Get(196000351);
          this.Text8 = StringTable.Get(196000289);
          this.Text9 = StringTable.Get(196000311);
          this.Text10 = StringTable.Get(196000282);
          this.Text11 = StringTable.Get(196015042);
        }

        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public string Text8 { get; set; }
        public string Text9 { get; set; }
        public string Text10 { get; set; }
        public string Text11 { get; set; }

        public void Dispose() {
        }
      }


      /// <summary>
      /// Same five-slot layout as the menu buttons, filled with the agenda's own string keys.
      /// </summary>
      public sealed class SkinsAgendaButtons : IDisposable {

        public SkinsAgendaButtons() {
          string[] labels = new string[5];
          labels[0] = StringTable.Get(196014599);
          labels[1] = StringTable.Get(196014624);
          labels[2] = StringTable.Get(196014667);
          labels[3] = StringTable.Get(196014614);
          labels[4] = StringTable.Get(196015088);
          this.Labels = labels;
        }

        public string[] Labels { get; set; }

        public void Dispose() {
        }
      }
    }

    #endregion


    #region SkinsEventList

    /// <summary>
    /// Event list screen skin, made of a style part and a button labels part.
    /// </summary>
    public sealed class SkinsEventList : IDisposable {

      public SkinsEventList() {
        this.Style = new SkinsEventListStyle();
        this.Buttons = new SkinsEventListButtons();
      }

      public SkinsEventListStyle Style { get; set; }
      public SkinsEventListButtons Buttons { get; set; }

      public void Dispose() {
        this.Style.Dispose();
        this.Buttons.Dispose();
      }


      /// <summary>
      /// Colors and fonts for event list rows and headers. The blue, green and orange gradients use
      /// the same end colors as the menu's gradients, with the order swapped.
      /// </summary>
      public sealed class SkinsEventListStyle : IDisposable {

        public SkinsEventListStyle() {
          this.BorderSize = 2;
          this.RowHeight = 42;
          this.BorderBrush = new SolidBrush(Color.FromArgb(197, 197, 197));
          this.HeaderFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          this.HeaderTextBrush = new SolidBrush(Color.White);
          this.HeaderInfoBrush = new SolidBrush(Color.FromArgb(140, 140, 140));
          this.HeaderGradient = new ColorGradient(Color.FromArgb(213, 213, 213), Color.FromArgb(247, 247, 247), GradientMode.Vertical);
          this.BlueBackgroundBrush = new SolidBrush(Color.FromArgb(207, 232, 252));
          this.BlueTextBrush = new SolidBrush(Color.White);
          this.BlueGradient = new ColorGradient(Color.FromArgb(54, 138, 207), Color.FromArgb(131, 195, 238), GradientMode.Vertical);
          this.GreenBackgroundBrush = new SolidBrush(Color.FromArgb(221, 249, 187));
          this.GreenTextBrush = new SolidBrush(Color.White);
          this.GreenGradient = new ColorGradient(Color.FromArgb(101, 192, 35), Color.FromArgb(167, 225, 103), GradientMode.Vertical);
          this.OrangeBackgroundBrush = new SolidBrush(Color.FromArgb(255, 241, 190));
          this.OrangeTextBrush = new SolidBrush(Color.White);
          this.OrangeGradient = new ColorGradient(Color.FromArgb(241, 156, 17), Color.FromArgb(250, 218, 78), GradientMode.Vertical);
          // Row text uses size 36, which is scaled by GetFontSize like the header font of size 24.
          this.TextFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(36), LogFontQuality.AntiAliased, LogFontWeight.Normal);
          this.BoldTextFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(36), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          this.LineBrush = new SolidBrush(Color.FromArgb(197, 197, 197));
          this.InfoBrush = new SolidBrush(Color.FromArgb(140, 140, 140));
        }

        public int BorderSize { get; set; }
        public int RowHeight { get; set; }
        public SolidBrush BorderBrush { get; set; }
        public Font HeaderFont { get; set; }
        public SolidBrush HeaderTextBrush { get; set; }
        public SolidBrush HeaderInfoBrush { get; set; }
        public ColorGradient HeaderGradient { get; set; }
        public SolidBrush BlueBackgroundBrush { get; set; }
        public SolidBrush BlueTextBrush { get; set; }
        public ColorGradient BlueGradient { get; set; }
        public SolidBrush GreenBackgroundBrush { get; set; }
        public SolidBrush GreenTextBrush { get; set; }
        public ColorGradient GreenGradient { get; set; }
        public SolidBrush OrangeBackgroundBrush { get; set; }
        public SolidBrush OrangeTextBrush { get; set; }
        public ColorGradient OrangeGradient { get; set; }
        public Font TextFont { get; set; }
        public Font BoldTextFont { get; set; }
        public SolidBrush LineBrush { get; set; }
        public SolidBrush InfoBrush { get; set; }

        /// <summary>
        /// Releases the header font and both text fonts with their construction arguments,
        /// interleaved with the brush disposals.
        /// </summary>
        public void Dispose() {
          this.BorderBrush.Dispose();
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(24), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          this.HeaderTextBrush.Dispose();
          this.HeaderInfoBrush.Dispose();
          this.BlueBackgroundBrush.Dispose();
          this.BlueTextBrush.Dispose();
          this.GreenBackgroundBrush.Dispose();
          this.GreenTextBrush.Dispose();
          this.OrangeBackgroundBrush.Dispose();
          this.OrangeTextBrush.Dispose();
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(36), LogFontQuality.AntiAliased, LogFontWeight.Normal);
          AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(36), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          this.LineBrush.Dispose();
          this.InfoBrush.Dispose();
        }
      }


      /// <summary>
      /// Five labels in the same positional layout as the other button sets.
      /// </summary>
      public sealed class SkinsEventListButtons : IDisposable {

        public SkinsEventListButtons() {
          string[] labels = new string[5];
          labels[0] = StringTable.Get(196014599);
          labels[1] = StringTable.Get(196014624);
          labels[2] = StringTable.Get(196014774);
          labels[3] = StringTable.Get(196014614);
          labels[4] = StringTable.Get(196015088);
          this.Labels = labels;
        }

        public string[] Labels { get; set; }

        public void Dispose() {
        }
      }
    }

    #endregion


    #region SkinsSettings

    /// <summary>
    /// Settings screen skin: texts and button labels only, with no brushes or fonts of its own.
    /// </summary>
    public sealed class SkinsSettings : IDisposable {

      public SkinsSettings() {
        this.Texts = new SkinsSettingsTexts();
        this.Buttons = new SkinsSettingsButtons();
      }

      public SkinsSettingsTexts Texts { get; set; }
      public SkinsSettingsButtons Buttons { get; set; }

      public void Dispose() {
        this.Texts.Dispose();
        this.Buttons.Dispose();
      }


      public sealed class SkinsSettingsTexts : IDisposable {

        public SkinsSettingsTexts() {
          this.Text1 = StringTable.Get(196014624);
          this.Text2 = StringTable.Get(196014686);
          this.Text3 = StringTable.Get(196015042);
          this.Text4 = StringTable.Get(196015061);
          this.Text5 = StringTable.Get(196015015);
          this.Text6 = StringTable.Get(196014986);
          this.Text7 = StringTable.Get(196014993);
          this.Text8 = StringTable.Get(196014950);
          this.Text9 = StringTable.Get(196014912);
        }

        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public string Text8 { get; set; }
        public string Text9 { get; set; }

        public void Dispose() {
        }
      }


      /// <summary>
      /// The first four slots are empty strings and only the last slot gets text. This keeps the
      /// array at the same five positions as the other screens' labels.
      /// </summary>
      public sealed class SkinsSettingsButtons : IDisposable {

        public SkinsSettingsButtons() {
          string[] labels = new string[5];
          labels[0] = string.Empty;
          labels[1] = string.Empty;
          labels[2] = string.Empty;
          labels[3] = string.Empty;
          labels[4] = StringTable.Get(196014642);
          this.Labels = labels;
        }

        public string[] Labels { get; set; }

        public void Dispose() {
        }
      }
    }

    #endregion


    #region SkinsOptions

    /// <summary>
    /// Options screen skin: texts and button labels only.
    /// </summary>
    public sealed class SkinsOptions : IDisposable {

      public SkinsOptions() {
        this.Texts = new SkinsOptionsTexts();
        this.Buttons = new SkinsOptionsButtons();
      }

      public SkinsOptionsTexts Texts { get; set; }
      public SkinsOptionsButtons Buttons { get; set; }

      public void Dispose() {
        this.Texts.Dispose();
        this.Buttons.Dispose();
      }


      /// <summary>
      /// Nineteen strings fetched once. Several properties use the same key, so they hold the same
      /// text.
      /// </summary>
      public sealed class SkinsOptionsTexts : IDisposable {

        public SkinsOptionsTexts() {
          this.Text1 = StringTable.Get(196014686);
          this.Text2 = StringTable.Get(196014748);
          this.Text3 = StringTable.Get(196014624);
          this.Text4 = StringTable.Get(196014624);
          this.Text5 = StringTable.Get(196014624);
          this.Text6 = StringTable.Get(196014890);
          this.Text7 = StringTable.Get(196014898);
          this.Text8 = StringTable.Get(196014874);
          this.Text9 = StringTable.Get(196014307);
          this.Text10 = StringTable.Get(196014282);
          this.Text11 = StringTable.Get(196000736);
          this.Text12 = StringTable.Get(196000736);
          this.Text13 = StringTable.Get(196000736);
          this.Text14 = StringTable.Get(196000752);
          this.Text15 = StringTable.Get(196000708);
          this.Text16 = StringTable.Get(196000736);
          this.Text17 = StringTable.Get(196000681);
          this.Text18 = StringTable.Get(196000698);
          this.Text19 = StringTable.Get(196000655);
        }

        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public string Text8 { get; set; }
        public string Text9 { get; set; }
        public string Text10 { get; set; }
        public string Text11 { get; set; }
        public string Text12 { get; set; }
        public string Text13 { get; set; }
        public string Text14 { get; set; }
        public string Text15 { get; set; }
        public string Text16 { get; set; }
        public string Text17 { get; set; }
        public string Text18 { get; set; }
        public string Text19 { get; set; }

        public void Dispose() {
        }
      }


      /// <summary>
      /// Only the last two of the five slots carry text; the first three are empty strings.
      /// </summary>
      public sealed class SkinsOptionsButtons : IDisposable {

        public SkinsOptionsButtons() {
          string[] labels = new string[5];
          labels[0] = string.Empty;
          labels[1] = string.Empty;
          labels[2] = string.Empty;
          labels[3] = StringTable.Get(196014642);
          labels[4] = StringTable.Get(196014295);
          this.Labels = labels;
        }

        public string[] Labels { get; set; }

        public void Dispose() {
        }
      }
    }

    #endregion


    #region SkinsPopup

    /// <summary>
    /// Popup skin, currently made up only of the message box settings.
    /// </summary>
    public sealed class SkinsPopup : IDisposable {

      public SkinsPopup() {
        this.Message = new SkinsMessage();
      }

      public SkinsMessage Message { get; set; }

      public void Dispose() {
        this.Message.Dispose();
      }


      /// <summary>
      /// Message box skin, split into frame geometry and text fonts.
      /// </summary>
      public sealed class SkinsMessage : IDisposable {

        public SkinsMessage() {
          this.Frame = new SkinsMessageFrame();
          this.Text = new SkinsMessageText();
        }

        public SkinsMessageFrame Frame { get; set; }
        public SkinsMessageText Text { get; set; }

        public void Dispose() {
          this.Frame.Dispose();
          this.Text.Dispose();
        }


        /// <summary>
        /// Frame sizes for the message box. The derived Height below is what GetDateRangeBoxLayout
        /// uses as the box height.
        /// </summary>
        public sealed class SkinsMessageFrame : IDisposable {

          public SkinsMessageFrame() {
            this.TitleHeight = 42;
            this.ButtonHeight = 70;
            this.BorderSize = 2;
            this.BackgroundBrush = new SolidBrush(Color.FromArgb(240, 240, 240));
          }

          public int TitleHeight { get; set; }
          public int ButtonHeight { get; set; }
          public int BorderSize { get; set; }
          public SolidBrush BackgroundBrush { get; set; }

          /// <summary>
          /// Computed on each read, so it follows any change to its two parts. With the defaults it
          /// is 42+70=112.
          /// </summary>
          public int Height { get { return this.TitleHeight + this.ButtonHeight; } }

          public void Dispose() {
            this.BackgroundBrush.Dispose();
          }
        }


        public sealed class SkinsMessageText : IDisposable {

          /// <summary>
          /// TextFont follows the text direction, while TitleFont always uses the bold name and
          /// skips the right-to-left factor. With high density, for example, TitleFont stays at 36
          /// and a right-to-left TextFont becomes 61.
          /// </summary>
          public SkinsMessageText() {
            this.LineHeight = 42;
            this.TextFont = AssetCache.GetLogFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(36), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
            this.TitleFont = AssetCache.GetLogFont(LayoutBase.GetFontName(true), LayoutBase.GetFontSize(36, false), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          }

          public int LineHeight { get; set; }
          public Font TextFont { get; set; }
          public Font TitleFont { get; set; }

          /// <summary>
          /// Both releases recompute the same arguments as the constructor, so RightToLeft and the
          /// density flag must be unchanged since construction for the releases to match.
          /// </summary>
          public void Dispose() {
            AssetCache.ReleaseFont(LayoutBase.GetFontName(), LayoutBase.GetFontSize(36), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
            AssetCache.ReleaseFont(LayoutBase.GetFontName(true), LayoutBase.GetFontSize(36, false), LogFontQuality.AntiAliased, LogFontWeight.SemiBold);
          }
        }
      }
    }

    #endregion
  }

  #endregion

}
