using System.Runtime.InteropServices;

/// <summary>
/// The blend function of a native alpha blend (BLENDFUNCTION); Blue carries the constant source alpha.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct ByteQuad
{
    public byte Red;
    public byte Green;
    public byte Blue;
    public byte Alpha;
}

/// <summary>
/// Raster operations of a native bit block transfer.
/// </summary>
public enum RasterOperation : uint
{
    SourceCopy = 0x00CC0020
}
