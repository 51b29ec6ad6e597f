using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native gradient fill of the device's graphics layer.
/// </summary>
public sealed class NativeGradient
{
    [DllImport("coredll.dll", SetLastError = true)]
    public static extern bool GradientFill(IntPtr hdc, GradientVertex[] pVertex, uint dwNumVertex, GradientRect[] pMesh, uint dwNumMesh, uint dwMode);
}

/// <summary>
/// A vertex of a native gradient fill (TRIVERTEX): position and 16-bit color components.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct GradientVertex
{
    public int x;
    public int y;
    public ushort Red;
    public ushort Green;
    public ushort Blue;
    public ushort Alpha;

    public GradientVertex(int x, int y, System.Drawing.Color color)
    {
        this.x = x;
        this.y = y;
        Red = (ushort)(color.R << 8);
        Green = (ushort)(color.G << 8);
        Blue = (ushort)(color.B << 8);
        Alpha = (ushort)(color.A << 8);
    }
}

/// <summary>
/// The two vertices of a native gradient rectangle (GRADIENT_RECT).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct GradientRect
{
    public uint UpperLeft;
    public uint LowerRight;

    public GradientRect(uint upperLeft, uint lowerRight)
    {
        UpperLeft = upperLeft;
        LowerRight = lowerRight;
    }
}
