using System.Runtime.InteropServices;

/// <summary>
/// The blend function of a native alpha blend (BLENDFUNCTION).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct BlendFunction
{
    public byte BlendOp;
    public byte BlendFlags;
    public byte SourceConstantAlpha;
    public byte AlphaFormat;
}

/// <summary>
/// Raster operations of a native bit block transfer.
/// </summary>
public enum RasterOperation : uint
{
    SourceCopy = 0x00CC0020
}
