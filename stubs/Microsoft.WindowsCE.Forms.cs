// Stand-in for the .NET Compact Framework assembly Microsoft.WindowsCE.Forms (not available off the device):
// only the members this program calls. LogFont carries the values; AssetCache builds the Font from it.
using System;

namespace Microsoft.WindowsCE.Forms
{
    public enum LogFontCharSet : byte { Default = 1 }
    public enum LogFontPrecision : byte { Default = 0 }
    public enum LogFontClipPrecision : byte { Default = 0 }
    public enum LogFontPitchAndFamily : byte { Default = 0 }
    public enum LogFontQuality : byte { Default = 0, Draft = 1, Proof = 2, NonAntiAliased = 3, AntiAliased = 4, ClearType = 5 }
    public enum LogFontWeight { DontCare = 0, Thin = 100, ExtraLight = 200, Light = 300, Normal = 400, Medium = 500, SemiBold = 600, DemiBold = 600, Bold = 700, ExtraBold = 800, Black = 900 }

    public class LogFont
    {
        public int Height;
        public int Width;
        public int Escapement;
        public int Orientation;
        public LogFontWeight Weight;
        public byte Italic;
        public byte Underline;
        public byte StrikeOut;
        public LogFontCharSet CharSet;
        public LogFontPrecision OutPrecision;
        public LogFontClipPrecision ClipPrecision;
        public LogFontQuality Quality;
        public LogFontPitchAndFamily PitchAndFamily;
        public string FaceName;
    }

    // The device's hibernate notice; a desktop never hibernates the program, so it is never raised here.
    public static class MobileDevice
    {
        public static event EventHandler Hibernate;
    }
}
