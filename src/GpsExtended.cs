using System;
using Microsoft.WindowsMobile.Samples.Location;

public sealed class Placeholder
{
    public static IntPtr ke(int size)
    {
        return System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
    }

    public static void ke(IntPtr block)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal(block);
    }
}

public sealed class GpsPositionEventArgs : EventArgs
{
    private GpsPosition position;
    public GpsPositionEventArgs(GpsPosition position)
    {
        this.position = position;
    }
}

public sealed class VersionNumber
{
    public static string[] Texts = new string[] { "N", "NE", "E", "SE", "S", "SW", "W" };

    [System.Reflection.DefaultMemberAttribute("Item")]
    public sealed class Labels
    {
        private static Labels instance = new Labels();

        public string SeventhText = VersionNumber.Texts[6];
        public string FirstText = VersionNumber.Texts[0];
        public string SecondText = VersionNumber.Texts[1];
        public string ThirdText = VersionNumber.Texts[2];
        public string FourthText = VersionNumber.Texts[3];
        public string FifthText = VersionNumber.Texts[4];
        public string SixthText = VersionNumber.Texts[5];
    }
    private int build;
    private int minor;
    private int major;

    public VersionNumber()
    {
    }

    public VersionNumber(int major, int minor, int build)
    {
        this.build = build;
        this.minor = minor;
        this.major = major;
    }

    public int kn()            { return major;  }
    public void kn(int value)  { major = value; }
    public int km()            { return minor;  }
    public void km(int value)  { minor = value; }
    public int kl()            { return build;  }
    public void kl(int value)  { build = value; }

    public override string ToString()
    {
        return "" + major + "-" + minor + "-" + build;
    }
}
