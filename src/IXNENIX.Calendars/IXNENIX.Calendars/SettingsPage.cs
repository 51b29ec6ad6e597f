using System.Windows.Forms;

public sealed class SettingsPage : ControlHost
{
    private int selectedIndex;

    public SettingsPage(Control container, string name)
        : base(container, name)
    {
    }

    public void RefreshLayout(bool force)
    {
    }

    public void BuildPageItems(int index)
    {
        selectedIndex = index;
    }

    public int GetSelectedIndex()
    {
        return selectedIndex;
    }
}
