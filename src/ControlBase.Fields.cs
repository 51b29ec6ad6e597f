using System;

public abstract partial class ControlBase
{
    private System.Windows.Forms.MouseEventHandler mouseDownHandler;
    private System.Windows.Forms.MouseEventHandler mouseUpHandler;
    private System.Windows.Forms.MouseEventHandler mouseMoveHandler;
    private System.Windows.Forms.MouseEventHandler mouseClickHandler;
    private EventHandler clickHandler;
    private EventHandler changedHandler;
    private System.Windows.Forms.KeyEventHandler keyDownHandler;
    private System.Windows.Forms.KeyEventHandler keyUpHandler;
    private System.Windows.Forms.KeyPressEventHandler keyPressHandler;

    protected int boundsLeft;
    protected int boundsTop;
    protected int boundsHeight;
    protected int boundsWidth;
    private ControlBase parent;
    private string text;
    private byte alpha;
    private bool visible;
    private bool enabled = true;
    private System.Drawing.Color foreColor;
    private System.Drawing.Color backColor;
    private bool selected;
    private bool focused;
    private object tag;
    private ControlHost host;

    public ControlBase()
    {
        visible = true;
        text = string.Empty;
        alpha = 255;
        selected = false;
    }

    public ControlBase(ControlHost host)
        : this()
    {
        this.host = host;
    }
}
