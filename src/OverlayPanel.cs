using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A panel that slides in over a darkened screen and offers a button bar.
/// </summary>
public class OverlayPanel : ControlBase
{
    Bitmap snapshot;            // screen image behind the panel
    bool buttonPressed;
    Size cornerSize;
    public Rectangle ControlBounds;
    bool animated;
    bool dismissing;
    bool darkened;
    int confirmCommand;
    int dismissCommand;
    int padding;
    int barHeight;
    SolidBrush barBrush;
    int buttonHeight;
    ColorGradient buttonGradient;
    ColorGradient pressedGradient;
    string caption;
    Font captionFont;
    SolidBrush captionBrush;
    StringFormat captionFormat;
    float darkTransparency;

    /// <summary>
    /// Initializes an OverlayPanel.
    /// </summary>
    public OverlayPanel()
    {
        ControlBounds = GetBounds();
        DarkTransparency = 0f;
        AddChanged(new EventHandler(OnChanged));
        AddMouseDown(new MouseEventHandler(OnButtonMouseDown));
        AddMouseUp(new MouseEventHandler(OnButtonMouseUp));
        AddMouseMove(new MouseEventHandler(OnButtonMouseMove));
        AddMouseClick(new MouseEventHandler(OnButtonClick));
    }

    public void SetAnimated(bool value) { animated = value; }
    public bool IsAnimated() { return animated; }

    public void SetDismissing(bool value) { dismissing = value; }
    public bool IsDismissing() { return dismissing; }

    public void SetDarkened(bool value) { darkened = value; }
    public bool IsDarkened() { return darkened; }

    public void SetConfirmCommand(int value) { confirmCommand = value; }
    public int GetConfirmCommand() { return confirmCommand; }

    public void SetDismissCommand(int value) { dismissCommand = value; }
    public int GetDismissCommand() { return dismissCommand; }

    public void SetPadding(int value) { padding = value; }
    public int GetPadding() { return padding; }

    public void SetBarHeight(int value) { barHeight = value; }
    public int GetBarHeight() { return barHeight; }

    public void SetBarBrush(SolidBrush value) { barBrush = value; }
    public SolidBrush GetBarBrush() { return barBrush; }

    public void SetButtonHeight(int value) { buttonHeight = value; }
    public int GetButtonHeight() { return buttonHeight; }

    public void SetButtonGradient(ColorGradient value) { buttonGradient = value; }
    public ColorGradient GetButtonGradient() { return buttonGradient; }

    public void SetPressedGradient(ColorGradient value) { pressedGradient = value; }
    public ColorGradient GetPressedGradient() { return pressedGradient; }

    public void SetCornerRadius(int value) { cornerSize = new Size(value, value); }
    public int GetCornerRadius() { return cornerSize.Width; }

    public void SetCaption(string value) { caption = value; }
    public string GetCaption() { return caption; }

    public void SetCaptionFont(Font value) { captionFont = value; }
    public Font GetCaptionFont() { return captionFont; }

    public void SetCaptionBrush(SolidBrush value) { captionBrush = value; }
    public SolidBrush GetCaptionBrush() { return captionBrush; }

    public void SetCaptionFormat(StringFormat value) { captionFormat = value; }
    public StringFormat GetCaptionFormat() { return captionFormat; }

    /// <summary>
    /// Paints the darkened background, the frame and the button bar.
    /// </summary>
    /// <param name="g">Graphics Interface</param>
    protected override void OnPaint(Graphics g)
    {
        Rectangle frame;
        if (IsDarkened() || IsModal())
        {
            frame = new Rectangle(boundsLeft, boundsTop, boundsWidth, GetHost().GetItemView().Height);
            g.DrawImage(snapshot, 0, 0);
            GraphicsExtensions.DrawFilledBorder(g, Color.Black, Color.Black, GetHost().GetItemView().Bounds, (byte)DarkTransparency);
            GraphicsExtensions.DrawOutlineWithWidth(g, GetBarBrush().Color, GetBackColor(), frame, cornerSize, GetBarHeight());
        }
        int half = GetBarHeight() / 2;
        Rectangle bar = new Rectangle(boundsLeft, boundsTop + boundsHeight - GetButtonHeight(), boundsWidth, GetBarHeight());
        Rectangle button = new Rectangle(boundsLeft + half, boundsTop + boundsHeight - GetButtonHeight() + GetBarHeight(), boundsWidth - half, GetButtonHeight());
        g.FillRectangle(GetBarBrush(), bar);
        if (buttonPressed)
        {
            GraphicsExtensions.FillGradientWithSettings(g, button, GetPressedGradient());
        }
        else
        {
            GraphicsExtensions.FillGradientWithSettings(g, button, GetButtonGradient());
        }
        g.DrawString(GetCaption(), GetCaptionFont(), GetCaptionBrush(), button, GetCaptionFormat());
    }

    /// <summary>
    /// Gets or sets the location; only the vertical position is set.
    /// </summary>
    public Point Location
    {
        get { return new Point(boundsLeft, boundsTop); }
        set { boundsTop = value.Y; }
    }

    /// <summary>
    /// Gets or sets the darkness of the background.
    /// </summary>
    public float DarkTransparency
    {
        get { return darkTransparency; }
        set { darkTransparency = value; }
    }

    /// <summary>
    /// Shows the panel over the given host.
    /// </summary>
    /// <param name="host">host of the panel</param>
    public void Show(ControlHost host)
    {
        host.GetItemView().SetOverlay(this);
        SetHost(host);
        snapshot = (Bitmap)host.GetItemView().BackBuffer.Clone();
        boundsLeft = GetPadding();
        boundsWidth = host.GetItemView().Width - GetPadding() * 2;
        Measure();
        ControlBounds = host.GetItemView().Bounds;
        if (IsAnimated())
        {
            SetDarkened(true);
            boundsTop = host.GetItemView().Height;
            GetHost().Animations.StopAnimations();
            PointTween slide = new PointTween(this, StringTable.Get(196017654), new TimeSpan(0, 0, 0, 1, 500));
            slide.SetTargetValue(new Point(boundsLeft, boundsTop - boundsHeight));
            slide.SetEasing(new ElasticEase());
            FloatTween fade = new FloatTween(this, StringTable.Get(196017607), new TimeSpan(0, 0, 0, 1, 500));
            fade.SetTargetValue(100f);
            fade.SetEasing(new LinearEasing());
            fade.SetCompleted(OnShowCompleted);
            GetHost().Animations.Animate(slide, false);
            GetHost().Animations.Animate(fade, true);
            return;
        }
        boundsTop = host.GetItemView().Height - boundsHeight;
        SetDarkened(true);
        DarkTransparency = 100f;
        GetHost().GetItemView().Invalidate();
        SetDarkened(false);
        ControlBounds = GetBounds();
    }

    /// <summary>
    /// Sets the panel's height for its width, before it slides in.
    /// </summary>
    protected virtual void Measure()
    {
    }

    /// <summary>
    /// Hides the panel.
    /// </summary>
    public void Dismiss()
    {
        if (IsDismissing())
        {
            return;
        }
        if (IsAnimated())
        {
            SetDismissing(true);
            GetHost().Animations.StopAnimations();
            ControlBounds = GetHost().GetItemView().Bounds;
            PointTween slide = new PointTween(this, StringTable.Get(196017654), new TimeSpan(0, 0, 0, 0, 400));
            slide.SetTargetValue(new Point(boundsLeft, GetHost().GetItemView().Height + GetPadding()));
            slide.SetEasing(new CosineEasing());
            FloatTween fade = new FloatTween(this, StringTable.Get(196017607), new TimeSpan(0, 0, 0, 0, 700));
            fade.SetTargetValue(0f);
            fade.SetEasing(new LinearEasing());
            fade.SetCompleted(OnDismissCompleted);
            GetHost().Animations.Animate(slide, false);
            GetHost().Animations.Animate(fade, true);
            return;
        }
        if (snapshot != null)
        {
            snapshot.Dispose();
        }
        snapshot = null;
        GetHost().ShowAllItems();
        GetHost().GetItemView().SetOverlay(null);
        SetDismissing(false);
        GetHost().OnCommand(GetDismissCommand(), null);
        GetHost().GetItemView().Invalidate();
        SetHost(null);
    }

    private void OnChanged(object sender, EventArgs e)
    {
        if (GetHost() == null)
        {
            return;
        }
        GetHost().GetItemView().Invalidate(ControlBounds);
    }

    private void OnButtonMouseDown(object sender, MouseEventArgs e)
    {
        int half = GetBarHeight() / 2;
        Rectangle button = new Rectangle(boundsLeft + half, boundsTop + boundsHeight - GetButtonHeight() + GetBarHeight(), boundsWidth - half, GetButtonHeight());
        if (button.Contains(e.X, e.Y))
        {
            buttonPressed = true;
            Redraw();
        }
    }

    private void OnButtonClick(object sender, MouseEventArgs e)
    {
        if (buttonPressed)
        {
            Confirm();
        }
    }

    private void OnButtonMouseMove(object sender, MouseEventArgs e)
    {
        int half = GetBarHeight() / 2;
        Rectangle button = new Rectangle(boundsLeft + half, boundsTop + boundsHeight - GetButtonHeight() + GetBarHeight(), boundsWidth - half, GetButtonHeight());
        if (!button.Contains(e.X, e.Y) && buttonPressed)
        {
            buttonPressed = false;
            Redraw();
        }
    }

    private void OnButtonMouseUp(object sender, MouseEventArgs e)
    {
        OnButtonClick(sender, e);
    }

    private void Confirm()
    {
        GetHost().OnCommand(GetConfirmCommand(), null);
        Dismiss();
    }

    private void OnShowCompleted(AnimatedProperty animation)
    {
        ControlBounds = GetBounds();
        SetDarkened(false);
    }

    private void OnDismissCompleted(AnimatedProperty animation)
    {
        if (snapshot != null)
        {
            snapshot.Dispose();
        }
        snapshot = null;
        GetHost().ShowAllItems();
        GetHost().GetItemView().SetOverlay(null);
        SetDismissing(false);
        GetHost().OnCommand(GetDismissCommand(), null);
        GetHost().GetItemView().Invalidate();
        SetHost(null);
    }
}
