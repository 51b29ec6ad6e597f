using System.Windows.Forms;

public sealed class ClockControl : ControlHost
{
    public ClockControl(Control container, string name)
        : base(container, name)
    {
    }

    public void RefreshLayout(bool force)
    {
    }
}
