using System;
using System.Windows.Forms;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        if (SingleInstanceGuard.IsAlreadyRunning("IXNENIX.Calendars"))
            return;

        // private fonts must be added before the first Font is created (by MainForm's layout)
        AssetCache.LoadFontFiles();
        Codec.Reload();
        Application.Run(new MainForm());
    }
}
