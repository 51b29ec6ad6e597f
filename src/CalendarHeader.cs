/*
 * Defines three owner-drawn controls built on ControlBase: a group element that owns a rounded
 * gradient bar and an active flag, a header row that paints an icon, two text lines and an accent
 * strip, and a two-pane numeric entry box edited from the keyboard. Both drawing controls work out
 * their rectangles from the current screen's view settings during OnPaint and clear Dirty once
 * they have painted. The header rebuilds its rectangles on every paint, while the entry box
 * rebuilds its layout only when the inherited LayoutValid flag is false. Mouse and key handlers
 * only change state and set Dirty, so the next paint shows the change. Clicks on the header and
 * key presses in the box also send a command to the host control.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

#region Element class

/// <summary>
/// Element
/// </summary>
public sealed class Element : GroupElement
{
    /// <summary>
    /// Plain flag kept for callers through GetActive and SetActive; the element does not draw from
    /// it.
    /// </summary>
    bool isActive;
    TintedBox colorBar;

    /// <summary>
    /// Constructor
    /// </summary>
    public Element()
    {
        // The bar is created once per element, so every call to GetColorBar returns the same
        // instance. It is given a light sea green to green yellow gradient and a corner radius of
        // 4.
        colorBar = new TintedBox();
        colorBar.SetGradient(new ColorGradient(Color.LightSeaGreen, Color.GreenYellow));
        colorBar.SetCornerRadius(4);
    }

    /// <summary>
    /// Returned typed as ControlBase, so callers can place the bar like any other child control
    /// without depending on TintedBox.
    /// </summary>
    public ControlBase GetColorBar()
    {
        return colorBar;
    }

    public bool GetActive()
    {
        return isActive;
    }

    public void SetActive(bool value)
    {
        isActive = value;
    }
}
#endregion Element class

#region CalendarHeader

/// <summary>
/// CalendarHeader
/// </summary>
public sealed class CalendarHeader : ControlBase
{
    /// <summary>
    /// Layout rectangles for the icon, both texts, the accent strip, the side panel and the pressed
    /// gradient area. ApplyAppearance rebuilds them from the current bounds before every paint.
    /// </summary>
    private Rectangle iconRectangle;
    private Rectangle secondaryTextRectangle;
    private Rectangle primaryTextRectangle;
    private Rectangle accentRectangle;
    private Rectangle sideRectangle;
    private Rectangle gradientRectangle;

    /// <summary>
    /// Built only while LayoutValid is false, so they keep the alignment of the text direction that
    /// was in effect when they were built. A later change of direction reaches them only after
    /// LayoutValid is cleared.
    /// </summary>
    private StringFormat primaryStringFormat;
    private StringFormat secondaryStringFormat;

    private bool rightToLeft;
    private int itemIndex;
    /// <summary>
    /// Height in pixels of the accent strip along the bottom edge. It is also subtracted from the
    /// height when the icon is centred vertically.
    /// </summary>
    private int accentSize;

    private Brush accentBrush;
    private Brush backgroundBrush;
    private Brush pressedBrush;

    private string primaryText;
    private string secondaryText;

    private Brush primaryTextBrush;
    private Brush secondaryTextBrush;

    private Font primaryFont;
    private Font offFont;
    private Font onFont;

    private Bitmap iconBitmap;

    private int iconHeight;
    private int iconWidth;
    private int iconMargin;
    private int innerPadding;
    /// <summary>
    /// Command code sent to the host on click; the constructor sets it to -1. Any negative value
    /// suppresses the pressed highlight, but only exactly -1 suppresses the host call.
    /// </summary>
    private int actionIndex;

    /// <summary>
    /// Passed unchanged as the second argument of the host's OnCommand when the header is clicked.
    /// </summary>
    private object tag;
    private bool isPressed;
    private ColorGradient pressedGradient;
    /// <summary>
    /// Chooses the font of the secondary text: the on font when true and the off font otherwise.
    /// </summary>
    private bool isOn;

    /// <summary>
    /// Constructor
    /// </summary>
    public CalendarHeader()
    {
        // A new header starts inert, with no command, no tag and the off state, so it never calls
        // its host until an action index is set.
        SetActionIndex(-1);
        SetTag(null);
        SetOn(false);

        AddClick(new EventHandler(OnClick));
        AddMouseUp(new MouseEventHandler(OnMouseUp));
        AddMouseDown(new MouseEventHandler(OnMouseDown));
        // Mouse leave reuses OnMouseUp, so the pressed look is cleared when the pointer slides off
        // before the button is released.
        AddMouseLeave(new MouseEventHandler(OnMouseUp));
    }

    public void SetRightToLeft(bool value)
    {
        rightToLeft = value;
    }

    public bool IsRightToLeft()
    {
        return rightToLeft;
    }

    public void SetItemIndex(int value)
    {
        itemIndex = value;
    }

    public int GetItemIndex()
    {
        return itemIndex;
    }

    public void SetAccentSize(int value)
    {
        accentSize = value;
    }

    public int GetAccentSize()
    {
        return accentSize;
    }

    public void SetAccentBrush(Brush value)
    {
        accentBrush = value;
    }

    public Brush GetAccentBrush()
    {
        return accentBrush;
    }

    public void SetBackgroundBrush(Brush value)
    {
        backgroundBrush = value;
    }

    public Brush GetBackgroundBrush()
    {
        return backgroundBrush;
    }

    public void SetPressedBrush(Brush value)
    {
        pressedBrush = value;
    }

    public Brush GetPressedBrush()
    {
        return pressedBrush;
    }

    public void SetPrimaryText(string value)
    {
        primaryText = value;
    }

    public string GetPrimaryText()
    {
        return primaryText;
    }

    public void SetSecondaryText(string value)
    {
        secondaryText = value;
    }

    public string GetSecondaryText()
    {
        return secondaryText;
    }

    public void SetPrimaryTextBrush(Brush value)
    {
        primaryTextBrush = value;
    }

    public Brush GetPrimaryTextBrush()
    {
        return primaryTextBrush;
    }

    public void SetSecondaryTextBrush(Brush value)
    {
        secondaryTextBrush = value;
    }

    public Brush GetSecondaryTextBrush()
    {
        return secondaryTextBrush;
    }

    public void SetPrimaryFont(Font value)
    {
        primaryFont = value;
    }

    public Font GetPrimaryFont()
    {
        return primaryFont;
    }

    public void SetOffFont(Font value)
    {
        offFont = value;
    }

    public Font GetOffFont()
    {
        return offFont;
    }

    public void SetOnFont(Font value)
    {
        onFont = value;
    }

    public Font GetOnFont()
    {
        return onFont;
    }

    public void SetIconBitmap(Bitmap value)
    {
        iconBitmap = value;
    }

    public Bitmap GetIconBitmap()
    {
        return iconBitmap;
    }

    public void SetIconHeight(int value)
    {
        iconHeight = value;
    }

    public int GetIconHeight()
    {
        return iconHeight;
    }

    public void SetIconWidth(int value)
    {
        iconWidth = value;
    }

    public int GetIconWidth()
    {
        return iconWidth;
    }

    public void SetIconMargin(int value)
    {
        iconMargin = value;
    }

    public int GetIconMargin()
    {
        return iconMargin;
    }

    public void SetInnerPadding(int value)
    {
        innerPadding = value;
    }

    public int GetInnerPadding()
    {
        return innerPadding;
    }

    public void SetActionIndex(int value)
    {
        actionIndex = value;
    }

    public int GetActionIndex()
    {
        return actionIndex;
    }

    public void SetTag(object value)
    {
        tag = value;
    }

    public object GetTag()
    {
        return tag;
    }

    public void SetPressed(bool value)
    {
        isPressed = value;
    }

    public bool IsPressed()
    {
        return isPressed;
    }

    public void SetPressedGradient(ColorGradient value)
    {
        pressedGradient = value;
    }

    public ColorGradient GetPressedGradient()
    {
        return pressedGradient;
    }

    public void SetOn(bool value)
    {
        isOn = value;
    }

    public bool IsOn()
    {
        return isOn;
    }

    /// <summary>
    /// Draw
    /// </summary>
    /// <param name="graphics">Graphic</param>
    protected override void OnPaint(Graphics graphics)
    {
        #region Initialize

        // A hidden header neither lays out nor paints, and Dirty stays as it was.
        if (!Visible)
            return;

        // Styling and rectangles are refreshed from the current screen before every paint. Values
        // set earlier through the setters, for example by CreateToggleWithState, are overwritten
        // here with the screen's settings.
        ApplyAppearance();
        #endregion Initialize

        #region Draw header

        // The pressed gradient covers only the area beside the side panel. When the header is not
        // pressed, this control leaves that area unfilled.
        if (IsPressed())
            GraphicsExtensions.FillGradientWithSettings(graphics, gradientRectangle, GetPressedGradient());

        // The side panel is always filled, with the pressed brush or the background brush
        // depending on the pressed state.
        graphics.FillRectangle(IsPressed() ? GetPressedBrush() : GetBackgroundBrush(), sideRectangle);
        // The icon is drawn after the side panel so that it sits on top of the panel fill.
        GraphicsExtensions.DrawImageWithColorKey(graphics, GetIconBitmap(), iconRectangle);

        // Both strings share one rectangle; opposite horizontal alignments keep them apart. The
        // primary text sits at the start of the reading direction and the secondary text at the
        // far end, and NoWrap keeps each to a single line.
        graphics.DrawString(GetPrimaryText(), GetPrimaryFont(), GetPrimaryTextBrush(), primaryTextRectangle, primaryStringFormat);
        graphics.DrawString(GetSecondaryText(), IsOn() ? GetOnFont() : GetOffFont(), GetSecondaryTextBrush(), secondaryTextRectangle, secondaryStringFormat);

        // The accent strip is drawn last, so it lies over the bottom rows of the side panel and
        // the gradient area.
        graphics.FillRectangle(GetAccentBrush(), accentRectangle);

        #endregion Draw header

        Dirty = false;
    }

    /// <summary>
    /// Apply Appearance
    /// </summary>
    private void ApplyAppearance()
    {
        // Every style value is read from the current screen's common edit settings, so a screen
        // change takes effect at the next paint without recreating the header.
        Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveRowHeight;
        SetAccentSize(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleLineSize);
        SetAccentBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrushInfo);
        SetPrimaryFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateFont);
        SetPrimaryTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrush);
        SetInnerPadding(DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth);
        SetOffFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleFontInfo);
        SetOnFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleFont);
        SetSecondaryTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrushInfo);
        SetIconMargin(DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth);
        SetIconWidth(DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateColumnWidth);
        SetIconHeight(DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth);
        SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundButtonsPanelColor);
        SetPressedBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveBackgroundColor);
        SetPressedGradient(DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveBackgroundGradient);
        SetRightToLeft(DisplayManager.Config.GetInfo().IsRightToLeft());

        // Width reserved before the text: the margin on both sides of the icon, the icon height
        // used as the column width, and the inner padding. With margin 6, icon height 32 and
        // padding 8, textOffset is 6*2+32+8 = 52.
        int textOffset = GetIconMargin() * 2 + GetIconHeight() + GetInnerPadding();

        // The strip spans the full width and takes the last accentSize pixels of the bounds. With
        // top 0, height 60 and accent 3, it covers y 57 to 59.
        accentRectangle = new Rectangle(
            boundsLeft,
            boundsTop + boundsHeight - GetAccentSize(),
            boundsWidth,
            GetAccentSize());

        if (!IsRightToLeft())
        {
            if (!LayoutValid)
            {
                primaryStringFormat = new StringFormat();
                primaryStringFormat.Alignment = StringAlignment.Near;
                primaryStringFormat.LineAlignment = StringAlignment.Center;
                primaryStringFormat.FormatFlags = StringFormatFlags.NoWrap;

                secondaryStringFormat = new StringFormat();
                secondaryStringFormat.Alignment = StringAlignment.Far;
                secondaryStringFormat.LineAlignment = StringAlignment.Center;
                secondaryStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            }

            // The icon is inset by the margin from the left edge and centred in the height above
            // the accent strip, using (height - icon width - accent) / 2. With height 60, icon
            // width 32 and accent 4, its top is (60-32-4)/2 = 12.
            iconRectangle = new Rectangle(
                boundsLeft + GetIconMargin(),
                boundsTop + (boundsHeight - GetIconWidth() - GetAccentSize()) / 2,
                GetIconWidth(),
                GetIconHeight());

            // The text starts after textOffset and stops innerPadding short of the right edge.
            // With bounds width 240 and the example values, it spans x 52 to 232 (width 180).
            primaryTextRectangle = new Rectangle(boundsLeft + textOffset, boundsTop, boundsWidth - textOffset - GetInnerPadding(), boundsHeight);
            secondaryTextRectangle = primaryTextRectangle;
            // The side panel is textOffset minus the inner padding wide (44 in the example),
            // covering the icon column. The gradient area fills everything to its right.
            sideRectangle = new Rectangle(boundsLeft, boundsTop, textOffset - GetInnerPadding(), boundsHeight);
            gradientRectangle = new Rectangle(boundsLeft + sideRectangle.Width, boundsTop, boundsWidth - sideRectangle.Width, boundsHeight);
        }
        else
        {
            // In right-to-left order the alignments are mirrored: the primary text sits at the far
            // edge and the secondary text at the near edge.
            if (!LayoutValid)
            {
                primaryStringFormat = new StringFormat();
                primaryStringFormat.Alignment = StringAlignment.Far;
                primaryStringFormat.LineAlignment = StringAlignment.Center;
                primaryStringFormat.FormatFlags = StringFormatFlags.NoWrap;

                secondaryStringFormat = new StringFormat();
                secondaryStringFormat.Alignment = StringAlignment.Near;
                secondaryStringFormat.LineAlignment = StringAlignment.Center;
                secondaryStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            }

            // The icon is mirrored to sit margin pixels in from the right edge, with its left at
            // left + width - margin - icon height. The vertical centring is the same as in
            // left-to-right order.
            iconRectangle = new Rectangle(
                boundsLeft + boundsWidth - GetIconMargin() - GetIconHeight(),
                boundsTop + (boundsHeight - GetIconWidth() - GetAccentSize()) / 2,
                GetIconWidth(),
                GetIconHeight());

            // The text starts innerPadding in from the left and keeps the left-to-right width, so
            // it ends exactly textOffset short of the right edge.
            primaryTextRectangle = new Rectangle(boundsLeft + GetInnerPadding(), boundsTop, boundsWidth - textOffset - GetInnerPadding(), boundsHeight);
            secondaryTextRectangle = primaryTextRectangle;
            // The side panel moves to the right end, starting textOffset minus padding before the
            // right edge. The gradient area takes the remaining left part.
            sideRectangle = new Rectangle(boundsLeft + boundsWidth - textOffset + GetInnerPadding(), boundsTop, textOffset - GetInnerPadding(), boundsHeight);
            gradientRectangle = new Rectangle(boundsLeft, boundsTop, boundsWidth - sideRectangle.Width, boundsHeight);
        }

        // Marks the string formats as built; the rectangles above are still recomputed on each
        // paint.
        LayoutValid = true;
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {
        // Only headers with a non-negative action index show pressed feedback; setting Dirty
        // schedules a repaint in the pressed colours.
        if (GetActionIndex() >= 0)
        {
            SetPressed(true);
            Dirty = true;
        }
    }

    private void OnMouseUp(object sender, MouseEventArgs e)
    {
        if (GetActionIndex() >= 0)
        {
            SetPressed(false);
            Dirty = true;
        }
    }

    private void OnClick(object sender, EventArgs e)
    {
        // Pressed is cleared on every click, whatever the action index. A command carrying the tag
        // is sent only when the action index is not -1 and a host is attached.
        SetPressed(false);
        Dirty = true;

        if ((GetActionIndex() != -1) && (GetHost() != null))
        {
            GetHost().OnCommand(GetActionIndex(), GetTag());
        }
    }
}
#endregion CalendarHeader

#region DateRangeBox

/// <summary>
/// 二つの値を左右に並べ、キーボード入力で変更できるボックスです。
/// </summary>
public sealed partial class DateRangeBox : ControlBase
{
    /// <summary>
    /// Each half is split into a header strip of the frame's title height and a value area below
    /// it. UpdateLayout rebuilds them only when LayoutValid is false.
    /// </summary>
    private StringFormat textFormat;
    private Rectangle leftRect;
    private Rectangle leftHeaderRect;
    private Rectangle leftValueRect;
    private Rectangle rightRect;
    private Rectangle rightHeaderRect;
    private Rectangle rightValueRect;
    /// <summary>
    /// True when the left pane, which shows and edits secondValue, gets key input; false selects
    /// the right pane and firstValue. The constructor starts with the left pane active.
    /// </summary>
    private bool secondActive;
    /// <summary>
    /// Values are kept as text with a leading sign character, because OnKeyPress edits them one
    /// character at a time. "+0" is the cleared state.
    /// </summary>
    private string firstValue = "+0";
    private string secondValue = "+0";
    /// <summary>
    /// Border strips drawn over the panes: one under the headers, one along the bottom and one
    /// between the halves.
    /// </summary>
    private List<Rectangle> gapRects = new List<Rectangle>();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public DateRangeBox()
    {
        AddMouseDown(new MouseEventHandler(OnMouseDown));
        AddMouseMove(new MouseEventHandler(OnMouseMove));
        AddMouseClick(new MouseEventHandler(OnMouseClick));
        AddMouseUp(new MouseEventHandler(OnMouseUp));
        AddKeyPress(new KeyPressEventHandler(OnKeyPress));

        // Bounds are taken once, from the screen's box layout at construction.
        boundsTop = DisplayManager.GetCurrentScreen().View.GetDateRangeBoxLayout().GetTop();
        boundsLeft = DisplayManager.GetCurrentScreen().View.GetDateRangeBoxLayout().GetLeft();
        boundsWidth = DisplayManager.GetCurrentScreen().View.GetDateRangeBoxLayout().GetWidth();
        boundsHeight = DisplayManager.GetCurrentScreen().View.GetDateRangeBoxLayout().GetHeight();
        SetSecondActive(true);
    }

    public void SetSecondActive(bool isSecond)
    {
        this.secondActive = isSecond;
    }

    public bool IsSecondActive()
    {
        return this.secondActive;
    }

    public void SetFirstValue(double paramValue)
    {
        // Stored through FormatValue, so 2.5 becomes "+2.5" and -2.5 stays "-2.5". GetFirstValue
        // parses it back.
        this.firstValue = FormatValue(paramValue);
    }

    public double GetFirstValue()
    {
        // Read back through ParseValue, so partly typed text such as "+12." yields 12.
        return ParseValue(this.firstValue);
    }

    public void SetSecondValue(double paramValue)
    {
        this.secondValue = FormatValue(paramValue);
    }

    public double GetSecondValue()
    {
        return ParseValue(this.secondValue);
    }

    /// <summary>
    /// Draw
    /// </summary>
    /// <param name="graphics">Graphic</param>
    protected override void OnPaint(Graphics graphics)
    {
        DrawContext context = new DrawContext();
        context.graphics = graphics;

        if (!Visible)
            return;

        // Recomputes the layout only if LayoutValid is false. The frame background is then painted
        // over the whole bounds before the panes.
        UpdateLayout();

        context.graphics.FillRectangle(
            DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.BackgroundBrush,
            GetBounds());

        // The left pane uses the green gradient, fill and bold text while it is active and plain
        // header styling otherwise. Its header shows the location's longitude text, and its value
        // area shows secondValue.
        GraphicsExtensions.FillGradientWithSettings(context.graphics, leftHeaderRect,
            IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.GreenGradient
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderGradient);
        context.graphics.FillRectangle(
            IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.GreenBackgroundBrush
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderTextBrush,
            leftValueRect);
        context.graphics.DrawString(DisplayManager.Config.GetPages().GetLocation().GetLongitude(),
            DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderFont,
            IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.GreenTextBrush
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderInfoBrush,
            leftHeaderRect,
            textFormat);
        // The value passes through LocalizeText only for display; the stored string keeps the form
        // that ParseValue and OnKeyPress read.
        context.graphics.DrawString(DisplayManager.LocalizeText(this.secondValue),
            IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.BoldTextFont
                : DisplayManager.GetCurrentScreen().View.EventList.Style.TextFont,
            IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.InfoBrush
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderInfoBrush,
            leftValueRect,
            textFormat);

        // The right pane mirrors the left with the condition inverted: the latitude text goes in
        // its header and firstValue below it.
        GraphicsExtensions.FillGradientWithSettings(context.graphics, rightHeaderRect,
            !IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.GreenGradient
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderGradient);
        context.graphics.FillRectangle(
            !IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.GreenBackgroundBrush
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderTextBrush,
            rightValueRect);
        context.graphics.DrawString(DisplayManager.Config.GetPages().GetLocation().GetLatitude(),
            DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderFont,
            !IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.GreenTextBrush
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderInfoBrush,
            rightHeaderRect,
            textFormat);
        context.graphics.DrawString(DisplayManager.LocalizeText(this.firstValue),
            !IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.BoldTextFont
                : DisplayManager.GetCurrentScreen().View.EventList.Style.TextFont,
            !IsSecondActive()
                ? DisplayManager.GetCurrentScreen().View.EventList.Style.InfoBrush
                : DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderInfoBrush,
            rightValueRect,
            textFormat);

        // Borders are drawn last, so they sit on top of both panes.
        gapRects.ForEach(new Action<Rectangle>(context.DrawBorder));

        Dirty = false;
    }

    /// <summary>
    /// エリア設定
    /// </summary>
    public void UpdateLayout()
    {
        // The layout is computed once and reused until LayoutValid is cleared.
        if (LayoutValid)
            return;

        StringFormat format = new StringFormat();
        format.Alignment = StringAlignment.Center;
        format.FormatFlags = StringFormatFlags.NoWrap;
        format.LineAlignment = StringAlignment.Center;
        textFormat = format;

        // Each half is half the bounds width with integer division, and as tall as the frame's
        // title plus button heights. With width 241, each half is 120 wide and the right half
        // starts 120 pixels in.
        leftRect = new Rectangle(
            boundsLeft,
            boundsTop,
            boundsWidth / 2,
            DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.TitleHeight
            + DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.ButtonHeight);
        leftHeaderRect = new Rectangle(
            leftRect.Left,
            leftRect.Top,
            leftRect.Width,
            DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.TitleHeight);
        // The value area is whatever remains under the header, which equals the frame's button
        // height.
        leftValueRect = new Rectangle(
            leftRect.Left,
            leftRect.Top + leftHeaderRect.Height,
            leftRect.Width,
            leftRect.Height - leftHeaderRect.Height);
        rightRect = new Rectangle(
            leftRect.Left + leftRect.Width,
            boundsTop,
            boundsWidth / 2,
            leftRect.Height);
        rightHeaderRect = new Rectangle(
            rightRect.Left,
            rightRect.Top,
            rightRect.Width,
            DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.TitleHeight);
        rightValueRect = new Rectangle(
            rightRect.Left,
            rightRect.Top + rightHeaderRect.Height,
            rightRect.Width,
            rightRect.Height - rightHeaderRect.Height);

        // Cleared before refilling, so repeated layouts do not stack duplicate border strips.
        gapRects.Clear();

        int borderWidth = DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.BorderSize;

        // The first strip lies directly under the left header and spans the full bounds width.
        // Because both headers are equally tall, it also runs under the right header.
        gapRects.Add(new Rectangle(
            leftHeaderRect.Left,
            leftHeaderRect.Top + leftHeaderRect.Height,
            boundsWidth,
            borderWidth));
        // The second strip covers the last borderWidth rows of the pane height across the full
        // width.
        gapRects.Add(new Rectangle(
            leftRect.Left,
            leftRect.Top + leftRect.Height - borderWidth,
            boundsWidth,
            borderWidth));
        // The third strip is the vertical divider, starting where the right half begins and
        // running the full pane height.
        gapRects.Add(new Rectangle(
            leftRect.Left + leftRect.Width,
            leftRect.Top,
            borderWidth,
            leftRect.Height));

        LayoutValid = true;
    }

    private void OnMouseMove(object sender, MouseEventArgs e)
    {
        // The halves touch but do not overlap, because Contains excludes the right edge; a point
        // matches at most one pane.
        bool inRight = rightRect.Contains(e.X, e.Y);
        bool inLeft = leftRect.Contains(e.X, e.Y);

        if (inLeft || inRight)
        {
            // The flag flips only when the pointer is over the pane that is not already active, so
            // moving within the active pane causes no repaint. Hits and misses are reported to
            // Diagnostics either way.
            if ((inLeft && !IsSecondActive()) || (inRight && IsSecondActive()))
            {
                SetSecondActive(inLeft);
                Dirty = true;
                BringVisible();
            }
            Diagnostics.ReportHit();
            return;
        }

        Diagnostics.ReportMiss();
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {
        // A press selects a pane exactly as hovering does, so a tap without earlier move events
        // still switches panes.
        OnMouseMove(sender, e);
    }

    private void OnMouseClick(object sender, MouseEventArgs e)
    {
    }

    private void OnMouseUp(object sender, MouseEventArgs e)
    {
    }

    private void OnKeyPress(object sender, KeyPressEventArgs e)
    {
        string value;
        char currentSign;

        // Edits whichever value is active. The first character is always taken as the sign and the
        // rest as the digits.
        value = IsSecondActive() ? this.secondValue : this.firstValue;

        currentSign = value[0];
        value = value.Substring(1);

        #region On Number Key
        if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
        {
            // A zero typed onto a lone zero is ignored, so "+0" never becomes "+00".
            if (e.KeyChar == '0' && value == "0" )
            {
                return;
            }

            // At most seven characters after the sign, counting any decimal point. For example,
            // "+1234567" refuses a further digit.
            if (value.Length >= 7)
                return;

            // A lone zero is replaced rather than extended, so typing 5 on "+0" gives "+5". "0."
            // is kept, so "+0." becomes "+0.5".
            if(value == "0")
            {
                value = string.Empty;
            }

            value += e.KeyChar.ToString();
        }
        #endregion

        #region On Sign Key
        else if ((e.KeyChar == '+') || (e.KeyChar == '-'))
        {
            // Pressing '-' on a negative value flips it back to '+', and '-' on a positive value
            // makes it negative. '+' always sets the value positive.
            if (currentSign == '-' && e.KeyChar == '-')
            {
                currentSign = '+';
            }
            else
            {
                currentSign = e.KeyChar;
            }
        }
        #endregion

        #region On Point Key
        else if (e.KeyChar == '.')
        {
            // A second decimal point is ignored.
            if (!value.Contains('.'))
            {
                value += ".";
            }
        }
        #endregion

        #region On Back Space Key
        else if (e.KeyChar == 8)
        {
            // Backspace (character 8) removes the last character but never leaves the digits
            // empty: "+12" becomes "+1" and "+1" becomes "+0".
            if (value.Length > 1)
            {
                value = value.Substring(0, value.Length - 1);
            }
            else
            {
                value = "0";
            }
        }
        #endregion

        else
        {
            // Any other key leaves both values unchanged and sends no command.
            return;
        }

        // The sign is joined back on and stored into the active value only.
        if (IsSecondActive())
        {
            this.secondValue = currentSign.ToString() + value;
        }
        else
        {
            this.firstValue = currentSign.ToString() + value;
        }

        // The box repaints, and the host, which is expected to be an EntryPanel, receives command
        // 120 with no argument.
        Dirty = true;
        (GetHost() as EntryPanel).OnCommand(120, null);
        BringVisible();
    }

    private string FormatValue(double value)
    {
        string returnValue = string.Empty;
        // Non-negative values get an explicit '+', and negatives keep the '-' that ToString
        // supplies. Invariant culture keeps '.' as the decimal point that ParseValue and
        // OnKeyPress expect; 0 gives "+0" and -3.5 gives "-3.5".
        if (value >= 0)
        {
            returnValue = "+";
        }

        returnValue += value.ToString(CultureInfo.InvariantCulture);

        return returnValue;
    }

    private double ParseValue(string value)
    {
        double returnValue = 0;

        // A trailing point is padded with a zero, so "-4." parses as -4. Text that still fails to
        // convert returns 0, because the exception is caught and ignored.
        if (value.Length > 0)
        {
            if (value[value.Length - 1] == '.')
            {
                value += "0";
            }
        }

        try
        {
            returnValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
        catch { }

        return returnValue;
    }

    private sealed partial class DrawContext
    {
        /// <summary>
        /// Holds the Graphics of the current paint so that its DrawBorder can be passed to
        /// gapRects.ForEach.
        /// </summary>
        public Graphics graphics;

        public DrawContext()
        {
        }
    }
}
#endregion DateRangeBox
