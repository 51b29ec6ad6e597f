using System.Drawing;

/// <summary>
/// Fills rectangles with a native gradient.
/// </summary>
public sealed class GradientDrawer
{
    public GradientDrawer()
    {
    }

    /// <summary>
    /// Fills the rectangle with a gradient between the two colors.
    /// </summary>
    /// <param name="this">The Graphics object to draw on.</param>
    /// <param name="rect">The area to fill.</param>
    /// <param name="startColor">The Color that represents the color of the upperleft corner of the gradient.</param>
    /// <param name="endColor">The Color that represents the color of the lowerright corner of the gradient.</param>
    /// <param name="fillMode">The direction of the gradient.</param>
    /// <returns>true if the fill succeeded; otherwise, false.</returns>
    public static bool FillGradient(Graphics @this, Rectangle rect, Color startColor, Color endColor, GradientMode fillMode)
    {
        var vertices = new GradientVertex[2];

        vertices[0] = new GradientVertex(rect.X, rect.Y, startColor);
        vertices[1] = new GradientVertex(rect.Right, rect.Bottom, endColor);

        var mesh = new GradientRect[1];
        mesh[0] = new GradientRect(0u, 1u);

        var hdc = @this.GetHdc();

        var result = NativeGradient.GradientFill(hdc, vertices, (uint)vertices.Length, mesh, (uint)mesh.Length, (uint)fillMode);

        @this.ReleaseHdc(hdc);

        return result;
    }
}
