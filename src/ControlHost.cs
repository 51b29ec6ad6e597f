using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A control that paints its items in order and passes the pointer to the item under it.
/// </summary>
public class GroupElement : ControlBase
{
    private readonly List<ControlBase> items = new List<ControlBase>();
    private ControlBase pressed;
    private ControlBase focused;

    public List<ControlBase> GetItems() { return items; }

    public void AddItem(ControlBase item)
    {
        item.SetParent(this);
        items.Add(item);
    }

    protected override void OnPaint(Graphics graphics)
    {
        foreach (ControlBase item in items)
            item.Paint(graphics);
    }

    public override void HandleMouseDown(MouseEventArgs e)
    {
        pressed = null;
        for (int i = items.Count - 1; i >= 0 && pressed == null; i--)
        {
            if (items[i].Visible && items[i].GetBounds().Contains(e.X, e.Y))
                pressed = items[i];
        }
        if (pressed == null)
            return;
        focused = pressed;
        pressed.HandleMouseDown(e);
    }

    public override void HandleMouseMove(MouseEventArgs e)
    {
        if (pressed == null)
            return;
        pressed.HandleMouseMove(e);
        if (pressed != null && !pressed.GetBounds().Contains(e.X, e.Y))
            HandleMouseLeave(e);
    }

    public override void HandleMouseUp(MouseEventArgs e)
    {
        ControlBase item = pressed;
        pressed = null;
        if (item != null)
            item.HandleMouseUp(e);
    }

    public override void HandleMouseLeave(MouseEventArgs e)
    {
        ControlBase item = pressed;
        pressed = null;
        if (item != null)
            item.HandleMouseLeave(e);
    }

    public override void HandleDoubleClick(MouseEventArgs e)
    {
        for (int i = items.Count - 1; i >= 0; i--)
        {
            if (items[i].Visible && items[i].GetBounds().Contains(e.X, e.Y))
            {
                items[i].HandleDoubleClick(e);
                return;
            }
        }
    }

    public override void HandleKeyPress(KeyPressEventArgs e)
    {
        if (focused != null)
            focused.HandleKeyPress(e);
    }
}

/// <summary>
/// A vertical stack of items with the panel's left and width, scrolled by dragging.
/// </summary>
public class ContentPanel : GroupElement
{
    private const int DragDistance = 10;

    private ScrollBars scrollBars;
    private int scrollTop;
    private int pressY = -1;
    private int pressScrollTop;

    public void SetScrollBars(ScrollBars value) { scrollBars = value; }

    protected override void OnPaint(Graphics graphics)
    {
        int contentHeight = 0;
        foreach (ControlBase item in GetItems())
            contentHeight += item.Height;
        scrollTop = Math.Max(0, Math.Min(scrollTop, contentHeight - boundsHeight));

        int top = boundsTop - scrollTop;
        foreach (ControlBase item in GetItems())
        {
            if (item.Left != boundsLeft || item.Top != top || item.Width != boundsWidth)
            {
                item.Left = boundsLeft;
                item.Top = top;
                item.Width = boundsWidth;
                item.LayoutValid = false;
            }
            top += item.Height;
        }

        Region clip = graphics.Clip;
        graphics.SetClip(GetBounds());
        graphics.FillRectangle(DisplayManager.GetCurrentScreen().Palette.WhiteBrush, GetBounds());
        base.OnPaint(graphics);
        graphics.Clip = clip;
        Dirty = false;
    }

    /// <summary>
    /// Scrolls the least distance that shows the whole item.
    /// </summary>
    public void ScrollIntoView(ControlBase item)
    {
        int offset = 0;
        foreach (ControlBase current in GetItems())
        {
            if (current == item)
                break;
            offset += current.Height;
        }
        if (offset < scrollTop)
            scrollTop = offset;
        else if (offset + item.Height > scrollTop + boundsHeight)
            scrollTop = offset + item.Height - boundsHeight;
    }

    public override void HandleMouseDown(MouseEventArgs e)
    {
        pressY = e.Y;
        pressScrollTop = scrollTop;
        base.HandleMouseDown(e);
    }

    public override void HandleMouseMove(MouseEventArgs e)
    {
        if (scrollBars == ScrollBars.Vertical && pressY >= 0 && Math.Abs(e.Y - pressY) > DragDistance)
        {
            base.HandleMouseLeave(e);
            scrollTop = pressScrollTop + pressY - e.Y;
            Redraw();
            return;
        }
        base.HandleMouseMove(e);
    }

    public override void HandleMouseUp(MouseEventArgs e)
    {
        pressY = -1;
        base.HandleMouseUp(e);
    }

    public override void HandleMouseLeave(MouseEventArgs e)
    {
        pressY = -1;
        base.HandleMouseLeave(e);
    }
}

/// <summary>
/// A page: the items shown together in the form, and the sink of their commands.
/// </summary>
public class ControlHost
{
    private readonly FormBase view;
    private readonly GroupElement layoutNode = new GroupElement();
    private readonly string name;
    public readonly AnimationRunner Animations;

    public ControlHost(Control container)
    {
        view = (FormBase)container;
        Animations = new AnimationRunner(view);
        layoutNode.SetHost(this);
        layoutNode.Width = DisplayManager.GetCurrentScreen().Palette.ScreenWidth;
        layoutNode.Height = DisplayManager.GetCurrentScreen().Palette.ScreenHeight;
    }

    public ControlHost(Control container, string name)
        : this(container)
    {
        this.name = name;
    }

    public string GetName() { return name; }
    public FormBase GetItemView() { return view; }
    public GroupElement GetLayoutNode() { return layoutNode; }

    public void AddItem(ControlBase item)
    {
        item.SetHost(this);
        layoutNode.AddItem(item);
    }

    public void ShowAllItems()
    {
        foreach (ControlBase item in layoutNode.GetItems())
        {
            item.Visible = true;
            item.Dirty = true;
        }
    }

    /// <summary>
    /// Handles a command sent by an item of the page.
    /// </summary>
    public virtual void OnCommand(int index, object arg)
    {
    }

}

/// <summary>
/// The window: paints the current page (and the dialog over it) into a back buffer
/// and passes the pointer and keys to them.
/// </summary>
public class FormBase : Form
{
    private readonly List<ControlHost> pages = new List<ControlHost>();
    private ControlHost currentPage;
    private ControlBase overlay;
    private ControlBase pointerTarget;

    public FormBase()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Opaque, true);
    }

    public Bitmap BackBuffer { get; private set; }
    public Graphics BufferGraphics { get; private set; }

    /// <summary>
    /// When set, a paint only copies the back buffer to the screen.
    /// </summary>
    public bool PartialRedraw { get; set; }

    public new Rectangle Bounds { get { return ClientRectangle; } }
    public new int Width { get { return ClientSize.Width; } }
    public new int Height { get { return ClientSize.Height; } }

    public List<ControlHost> GetPages() { return pages; }

    public void SelectPage(int index) { ShowPage(pages[index]); }

    public void Navigate(string name) { ShowPage(pages.Find(page => page.GetName() == name)); }

    public void Navigate(TextPageCommand textPage)
    {
        textPage.SetHost(currentPage);
        textPage.Width = Width;
        textPage.Height = Height;
        SetOverlay(textPage);
        Invalidate();
    }

    /// <summary>
    /// Opens the panel over the current page; it slides in.
    /// </summary>
    public void Navigate(OverlayPanel panel)
    {
        panel.SetAnimated(true);
        panel.Show(currentPage);
    }

    /// <summary>
    /// Shows the page; a dialog still closing over the page left behind is no longer drawn.
    /// </summary>
    private void ShowPage(ControlHost page)
    {
        currentPage = page;
        overlay = null;
        pointerTarget = null;
        page.ShowAllItems();
        Invalidate();
    }

    public void SetOverlay(ControlBase value)
    {
        overlay = value;
        pointerTarget = null;
    }

    public ControlBase GetActiveDialog() { return overlay; }

    /// <summary>
    /// Closes the dialog at once (the screen is about to change).
    /// </summary>
    public void CloseActiveDialog()
    {
        OverlayPanel panel = overlay as OverlayPanel;
        if (panel != null)
        {
            panel.SetAnimated(false);
            panel.Dismiss();
            return;
        }
        SetOverlay(null);
        Invalidate();
    }

    /// <summary>
    /// As on the device, the window covers the whole screen.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        FormBorderStyle = FormBorderStyle.None;
        StartPosition = FormStartPosition.Manual;
        SetBounds(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        base.OnLoad(e);
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        lock (this)
        {
            if (BackBuffer == null || BackBuffer.Size != ClientSize)
            {
                if (BackBuffer != null)
                {
                    BufferGraphics.Dispose();
                    BackBuffer.Dispose();
                }
                BackBuffer = new Bitmap(ClientSize.Width, ClientSize.Height);
                BufferGraphics = Graphics.FromImage(BackBuffer);
                PartialRedraw = false;
            }
            if (!PartialRedraw && currentPage != null)
            {
                BufferGraphics.Clear(Color.White);
                currentPage.GetLayoutNode().Paint(BufferGraphics);
                if (overlay != null)
                    overlay.Paint(BufferGraphics);
            }
            e.Graphics.DrawImage(BackBuffer, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);
        }
    }

    private ControlBase GetInputTarget()
    {
        if (overlay != null)
            return overlay;
        return currentPage == null ? null : currentPage.GetLayoutNode();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        pointerTarget = GetInputTarget();
        if (pointerTarget == null || !pointerTarget.GetBounds().Contains(e.X, e.Y))
        {
            pointerTarget = null;
            return;
        }
        pointerTarget.HandleMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (pointerTarget != null)
            pointerTarget.HandleMouseMove(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        ControlBase target = pointerTarget;
        pointerTarget = null;
        if (target != null)
            target.HandleMouseUp(e);
    }

    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
        base.OnMouseDoubleClick(e);
        if (GetInputTarget() != null)
            GetInputTarget().HandleDoubleClick(e);
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        if (GetInputTarget() != null)
            GetInputTarget().HandleKeyPress(e);
    }
}

/// <summary>
/// A text page (help, information) over the current page, with a close bar; a tap closes it.
/// </summary>
public sealed class TextPageCommand : ControlBase
{
    private readonly string text;

    public TextPageCommand(string text)
    {
        this.text = text;
        AddClick(new EventHandler(OnClick));
    }

    protected override void OnPaint(Graphics graphics)
    {
        var titleBar = DisplayManager.GetCurrentScreen().View.Common.TitleBar;
        var buttonBar = DisplayManager.GetCurrentScreen().View.Common.ButtonBar;
        StringFormat format = new StringFormat();
        format.Alignment = DisplayManager.Config.GetInfo().IsRightToLeft() ? StringAlignment.Far : StringAlignment.Near;
        Rectangle closeBar = new Rectangle(boundsLeft, buttonBar.Ypos, boundsWidth, buttonBar.Height);
        Rectangle textRect = new Rectangle(boundsLeft, boundsTop, boundsWidth, closeBar.Top - boundsTop);
        textRect.Inflate(-titleBar.Margin * 2, -titleBar.Margin * 2);

        graphics.FillRectangle(DisplayManager.GetCurrentScreen().Palette.WhiteBrush, GetBounds());
        graphics.DrawString(text, titleBar.InfoFont, titleBar.InfoBrush, textRect, format);
        GraphicsExtensions.FillGradientWithSettings(graphics, closeBar, titleBar.BackgroundGradient);
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;
        graphics.DrawString(DisplayManager.Config.GetPages().GetHelp().GetClose(), titleBar.TitleFont, titleBar.TitleBrush, closeBar, format);
    }

    private void OnClick(object sender, EventArgs e)
    {
        GetHost().GetItemView().CloseActiveDialog();
    }
}

public enum TextAlignment
{
    Left = 0,
    Center = 1,
    Right = 2
}

/// <summary>
/// Reports the end of a named transition.
/// </summary>
public sealed class TransitionEventArgs : EventArgs
{
    private readonly string name;

    public TransitionEventArgs(string name)
    {
        this.name = name;
    }

    public string GetName() { return name; }
}
