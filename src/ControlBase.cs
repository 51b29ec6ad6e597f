using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Members of the windowless control. boundsWidth holds the horizontal size,
/// boundsHeight the vertical one.
/// </summary>
public abstract partial class ControlBase
{
    private MouseEventHandler mouseDoubleClickHandler;
    private MouseEventHandler mouseLeaveHandler;
    private bool dirty = true;
    private bool layoutValid;

    #region Geometry

    public int Left { get { return boundsLeft; } set { boundsLeft = value; } }

    public int Top { get { return boundsTop; } set { boundsTop = value; } }

    public int Width { get { return boundsWidth; } set { boundsWidth = value; } }

    public int Height { get { return boundsHeight; } set { boundsHeight = value; } }

    public Rectangle GetBounds() { return new Rectangle(boundsLeft, boundsTop, boundsWidth, boundsHeight); }

    public Rectangle ParentRect { get { return parent != null ? parent.GetBounds() : GetHost().GetItemView().Bounds; } }

    #endregion

    #region State

    public bool Visible { get { return visible; } set { visible = value; } }

    public bool Enabled { get { return enabled; } }

    public bool Dirty { get { return dirty; } set { dirty = value; } }

    public bool LayoutValid { get { return layoutValid; } set { layoutValid = value; } }

    public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
    public Color GetBackColor() { return backColor; }
    public void SetBackColor(Color value) { backColor = value; }
    public byte GetAlpha() { return alpha; }

    #endregion

    #region Host

    /// <summary>
    /// The owning page; a control inside a panel belongs to the panel's page.
    /// </summary>
    public ControlHost GetHost() { return host != null || parent == null ? host : parent.GetHost(); }
    public void SetHost(ControlHost value) { host = value; }

    internal void SetParent(ControlBase value) { parent = value; }

    protected bool IsModal() { return GetHost() != null && GetHost().GetItemView().GetActiveDialog() == this; }

    #endregion

    #region Painting

    /// <summary>
    /// Paints the control into the given graphics.
    /// </summary>
    public void Paint(Graphics graphics)
    {
        if (visible)
            OnPaint(graphics);
    }

    protected virtual void OnPaint(Graphics graphics)
    {
    }

    /// <summary>
    /// Marks the control dirty and asks the page's view to repaint it.
    /// </summary>
    public void Redraw()
    {
        Dirty = true;
        if (changedHandler != null)
            changedHandler(this, EventArgs.Empty);
        if (GetHost() != null)
            GetHost().GetItemView().Invalidate(GetBounds());
    }


    /// <summary>
    /// Scrolls the panel holding this control until the control is shown, then repaints.
    /// </summary>
    public void BringVisible()
    {
        ContentPanel panel = parent as ContentPanel;
        if (panel == null)
        {
            Redraw();
            return;
        }
        panel.ScrollIntoView(this);
        panel.Redraw();
    }

    #endregion

    #region Events

    public void AddClick(EventHandler handler) { clickHandler += handler; }

    public void AddMouseClick(MouseEventHandler handler) { mouseClickHandler += handler; }

    public void AddMouseDown(MouseEventHandler handler) { mouseDownHandler += handler; }

    public void AddMouseMove(MouseEventHandler handler) { mouseMoveHandler += handler; }

    public void AddMouseUp(MouseEventHandler handler) { mouseUpHandler += handler; }

    public void AddDoubleClick(MouseEventHandler handler) { mouseDoubleClickHandler += handler; }

    public void AddMouseLeave(MouseEventHandler handler) { mouseLeaveHandler += handler; }

    public void AddKeyPress(KeyPressEventHandler handler) { keyPressHandler += handler; }

    public void AddChanged(EventHandler handler) { changedHandler += handler; }

    #endregion

    #region Input routing

    public virtual void HandleMouseDown(MouseEventArgs e)
    {
        if (mouseDownHandler != null)
            mouseDownHandler(this, e);
    }

    public virtual void HandleMouseMove(MouseEventArgs e)
    {
        if (mouseMoveHandler != null)
            mouseMoveHandler(this, e);
    }

    /// <summary>
    /// Raises Click and MouseClick when released inside the control, then MouseUp (the
    /// Windows Forms order). A control taken off its page (a dismissed dialog) gets no more.
    /// </summary>
    public virtual void HandleMouseUp(MouseEventArgs e)
    {
        if (GetBounds().Contains(e.X, e.Y))
        {
            if (clickHandler != null)
                clickHandler(this, e);
            if (mouseClickHandler != null && GetHost() != null)
                mouseClickHandler(this, e);
        }
        if (mouseUpHandler != null && GetHost() != null)
            mouseUpHandler(this, e);
    }

    /// <summary>
    /// The pointer left the control while pressed; the control gets no MouseUp.
    /// </summary>
    public virtual void HandleMouseLeave(MouseEventArgs e)
    {
        if (mouseLeaveHandler != null)
            mouseLeaveHandler(this, e);
    }

    public virtual void HandleDoubleClick(MouseEventArgs e)
    {
        if (mouseDoubleClickHandler != null)
            mouseDoubleClickHandler(this, e);
    }

    public virtual void HandleKeyPress(KeyPressEventArgs e)
    {
        if (keyPressHandler != null)
            keyPressHandler(this, e);
    }

    #endregion
}
