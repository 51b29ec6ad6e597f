using System.Collections.Generic;
using System.Windows.Forms;

public sealed class EntryPanel : ControlHost
{
    public List<EntryRecord> entries = new List<EntryRecord>();

    private int mode;

    public EntryPanel(Control container, string name)
        : base(container, name)
    {
    }

    public void ApplyLayout(bool force)
    {
    }

    public void RefreshEntries(int mode)
    {
        this.mode = mode;
    }

    public int GetMode()
    {
        return mode;
    }

    public void RefreshSelection()
    {
    }
}
