using System.Windows.Forms;

public sealed class HomeScreen : ControlHost
{
    public int CurrentSelection { get; set; }

    public HomeScreen(Control container, string name)
        : base(container, name)
    {
    }

    public void UpdateLayout(bool force)
    {
    }

    public void BuildMenu(int selection)
    {
        CurrentSelection = selection;
    }
}
