using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native gradient fill of the device's graphics layer.
/// </summary>
public sealed class NativeGradient
{
    [DllImport("coredll.dll", SetLastError = true)]
    public static extern bool GradientFill(IntPtr hdc, GradientVertex[] pVertex, uint dwNumVertex, GradientTriangle[] pMesh, uint dwNumMesh, uint dwMode);
}
