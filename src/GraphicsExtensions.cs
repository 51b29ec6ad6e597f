using System;
using System.Drawing;
using Microsoft.Drawing;

/// <summary>
/// Drawing helpers for gradients, rounded frames, colour-keyed images and alpha blending.
/// </summary>
public static class GraphicsExtensions
{
    /// <summary>
    /// Draws the specified image with the desired opacity at the specified position.
    /// </summary>
    /// <param name="this">The Graphics object to draw on.</param>
    /// <param name="image">The Image to draw.</param>
    /// <param name="alpha">Alpha Opacity in range of 0 to 255.</param>
    /// <param name="x">The x-coordinate of the upper-left corner of the drawn image.</param>
    /// <param name="y">The y-coordinate of the upper-left corner of the drawn image.</param>
    public static void AlphaBlendBitmap(this Graphics @this, Bitmap image, byte alpha, int x, int y)
    {
        using (var g = Graphics.FromImage(image))
        {
            var dest = @this.GetHdc();
            var src = g.GetHdc();

            var blendfn = default(BlendFunction);
            blendfn.BlendOp = 0;
            blendfn.BlendFlags = 0;
            blendfn.SourceConstantAlpha = alpha;
            blendfn.AlphaFormat = 0;
            NativeBlender.AlphaBlend(dest, x, y, image.Width, image.Height, src, 0, 0, image.Width, image.Height, blendfn);

            @this.ReleaseHdc(dest);
            g.ReleaseHdc(src);
        }
    }

    /// <summary>
    /// Draws the image at the specified position.
    /// </summary>
    /// <param name="this">The Graphics object to draw on.</param>
    /// <param name="image">The image to draw.</param>
    /// <param name="x">The x-coordinate of the upper-left corner of the drawn image.</param>
    /// <param name="y">The y-coordinate of the upper-left corner of the drawn image.</param>
    public static void DrawImageAt(this Graphics @this, IImage image, int x, int y)
    {
        MetricsRecord info;
        image.GetImageInfo(out info);

        var rect = new Rectangle(x, y, (int)info.Offset + x, (int)info.Length + y);

        var dest = @this.GetHdc();

        image.Draw(dest, ref rect, IntPtr.Zero);

        @this.ReleaseHdc(dest);
    }

    /// <summary>
    /// Draws the image into the specified area.
    /// </summary>
    /// <param name="this">The Graphics object to draw on.</param>
    /// <param name="image">The image to draw.</param>
    /// <param name="rect">The area into which the image is to be drawn</param>
    public static void DrawImageInRect(this Graphics @this, IImage image, Rectangle rect)
    {
        Rectangle newRect = new Rectangle(rect.X, rect.Y, rect.Width + rect.X, rect.Height + rect.Y);

        var dest = @this.GetHdc();

        image.Draw(dest, ref newRect, IntPtr.Zero);

        @this.ReleaseHdc(dest);
    }

    /// <summary>
    /// Draws a gradient-filled rectangle with a rounded frame, alpha blended onto the current screen content.
    /// </summary>
    /// <param name="this">The Graphics object to draw on.</param>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="startColor">The Color that represents the starting color of the gradient.</param>
    /// <param name="endColor">The Color that represents the ending color of the gradient.</param>
    /// <param name="frameColor">The Color of the rounded frame.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    /// <param name="alpha">The alpha blending</param>
    public static void DrawShadowedRectangle(this Graphics @this, Rectangle rect, Color startColor, Color endColor, Color frameColor, Size borderRad, byte alpha)
    {
        var bitmap = new Bitmap(rect.Width, rect.Height);
        var g = Graphics.FromImage(bitmap);

        var r = new Rectangle(0, 0, rect.Width, rect.Height);

        GradientDrawer.FillGradient(g, r, startColor, endColor, GradientMode.Vertical);

        var background = new Bitmap(240, 320);
        var backgroundGraphics = Graphics.FromImage(background);

        CaptureScreen(@this, backgroundGraphics, 240, 320);

        AlphaBlendBitmap(backgroundGraphics, bitmap, alpha, rect.X, rect.Y);

        g.DrawImage(background, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);

        #region Vertical Line

        r.Width = r.Width - 1;
        r.Height = r.Height - 1;

        var frame = CreateOutlineBitmap(r, frameColor, borderRad);

        var rAttribs = new System.Drawing.Imaging.ImageAttributes();
        rAttribs.SetColorKey(Color.Green, Color.Green);

        g.DrawImage(frame, new Rectangle(0, 0, rect.Width, rect.Height), 0, 0, frame.Width, frame.Height, GraphicsUnit.Pixel, rAttribs);
        
        #endregion

        DrawImageWithColorKey(@this, bitmap, rect);

        frame.Dispose();
        rAttribs.Dispose();
        backgroundGraphics.Dispose();
        background.Dispose();
        bitmap.Dispose();
        g.Dispose();
    }

    private static void CaptureScreen(Graphics source, Graphics dest, int width, int height)
    {
        var destHdc = dest.GetHdc();
        var sourceHdc = source.GetHdc();

        NativeBlender.BitBlt(destHdc, 0, 0, width, height, sourceHdc, 0, 0, RasterOperation.SourceCopy);

        source.ReleaseHdc(sourceHdc);
        dest.ReleaseHdc(destHdc);
    }

    /// <summary>
    /// Draws the image, treating the colour of its lower-right pixel as transparent.
    /// </summary>
    /// <param name="this">The Graphics object to draw on.</param>
    /// <param name="image">The image to draw.</param>
    /// <param name="drawRect">The area into which the image is to be drawn.</param>
    public static void DrawImageWithColorKey(this Graphics @this, Image image, Rectangle drawRect)
    {
        var rAttribs = new System.Drawing.Imaging.ImageAttributes();
        var keyColor = GetColorKey(image);

        rAttribs.SetColorKey(keyColor, keyColor);

        @this.DrawImage(image, drawRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, rAttribs);

        rAttribs.Dispose();
    }

    /// <summary>
    /// Creates a bitmap filled with a gradient between the given colors.
    /// </summary>
    /// <param name="rect">The area to fill; its size is the size of the bitmap.</param>
    /// <param name="startColor">The Color that represents the starting color of the gradient.</param>
    /// <param name="endColor">The Color that represents the ending color of the gradient.</param>
    /// <param name="fillMode">The direction of the gradient.</param>
    /// <returns>The filled bitmap.</returns>
    public static Bitmap CreateGradientBitmap(Rectangle rect, Color startColor, Color endColor, GradientMode fillMode)
    {
        var bitmap = new Bitmap(rect.Width, rect.Height);
        var g = Graphics.FromImage(bitmap);

        GradientDrawer.FillGradient(g, rect, startColor, endColor, fillMode);
        g.Dispose();

        return bitmap;
    }

    /// <summary>
    /// Fills the rectangle with a gradient between the given colors.
    /// </summary>
    public static void FillGradientRectangle(this Graphics @this, Rectangle rect, Color startColor, Color endColor, GradientMode fillMode)
    {
        GradientDrawer.FillGradient(@this, rect, startColor, endColor, fillMode);
    }

    /// <summary>
    /// Fills the rectangle with the first two colors and the mode of the given gradient.
    /// </summary>
    public static void FillGradientWithSettings(this Graphics @this, Rectangle rect, ColorGradient grad)
    {
        GradientDrawer.FillGradient(@this, rect, grad.GetColors()[0], grad.GetColors()[1], grad.GetMode());
    }

    private static Color GetColorKey(Image image)
    {
        var bitmap = (Bitmap)image;

        return bitmap.GetPixel(image.Width - 1, image.Height - 1);
    }

    /// <summary>
    /// Draws a gradient-filled rectangle with a rounded frame.
    /// </summary>
    /// <param name="this">The Graphics object to draw on.</param>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="startColor">The Color that represents the starting color of the gradient.</param>
    /// <param name="endColor">The Color that represents the ending color of the gradient.</param>
    /// <param name="frameColor">The Color of the rounded frame.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    public static void DrawBorderedRectangle(this Graphics @this, Rectangle rect, Color startColor, Color endColor, Color frameColor, Size borderRad)
    {
        var bitmap = CreateBorderedBitmap(new Rectangle(0, 0, rect.Width, rect.Height), startColor, endColor, frameColor, borderRad);

        DrawImageWithColorKey(@this, bitmap, rect);
        bitmap.Dispose();
    }
    
    /// <summary>
    /// Creates a bitmap of a gradient-filled rectangle with a rounded frame.
    /// </summary>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="startColor">The Color that represents the starting color of the gradient.</param>
    /// <param name="endColor">The Color that represents the ending color of the gradient.</param>
    /// <param name="frameColor">The Color of the rounded frame.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    public static Bitmap CreateBorderedBitmap(Rectangle rect, Color startColor, Color endColor, Color frameColor, Size borderRad)
    {
        var bitmap = new Bitmap(rect.Width, rect.Height);
        var g = Graphics.FromImage(bitmap);

        GradientDrawer.FillGradient(g, rect, startColor, endColor, GradientMode.Vertical);
        
        #region Vertical Line

        var r = rect;
        r.Width = r.Width - 1;
        r.Height = r.Height - 1;

        var frame = CreateOutlineBitmap(r, frameColor, borderRad);

        // transparent bitmap
        var rAttribs = new System.Drawing.Imaging.ImageAttributes();
        rAttribs.SetColorKey(Color.Green, Color.Green);

        // Merge the frame bitmap over the gradient bitmap
        g.DrawImage(frame, rect, 0, 0, frame.Width, frame.Height, GraphicsUnit.Pixel, rAttribs);
        #endregion

        frame.Dispose();
        rAttribs.Dispose();
        g.Dispose();
        
        return bitmap;
    }

    /// <summary>
    /// Creates a bitmap whose upper half and lower half hold opposite gradients between the two given colors.
    /// </summary>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="startColor">The Color that ends the upper gradient and starts the lower one.</param>
    /// <param name="endColor">The Color that starts the upper gradient and ends the lower one.</param>
    /// <param name="frameColor">The Color that represents the frame color.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    public static Bitmap CreateHalfSplitBitmap(Rectangle rect, Color startColor, Color endColor, Color frameColor, Size borderRad)
    {
        var bitmap = new Bitmap(rect.Width, rect.Height);
        var g = Graphics.FromImage(bitmap);

        var upperRect = new Rectangle(0, 0, rect.Width, rect.Height / 2);

        var lowerRect = new Rectangle(0, rect.Height / 2, rect.Width, rect.Height / 2);

        GradientDrawer.FillGradient(g, upperRect, endColor, startColor, GradientMode.Vertical);
        GradientDrawer.FillGradient(g, lowerRect, startColor, endColor, GradientMode.Vertical);

        
        #region Vertical Line

        var r = rect;
        r.Width = r.Width - 1;
        r.Height = r.Height - 1;

        var frame = CreateOutlineBitmap(r, frameColor, borderRad);

        // transparent bitmap
        var rAttribs = new System.Drawing.Imaging.ImageAttributes();
        rAttribs.SetColorKey(Color.Green, Color.Green);

        // Merge the frame bitmap over the gradient bitmap
        g.DrawImage(frame, rect, 0, 0, frame.Width, frame.Height, GraphicsUnit.Pixel, rAttribs);
        #endregion
                    
        frame.Dispose();
        rAttribs.Dispose();
        g.Dispose();

        return bitmap;
    }

    /// <summary>
    /// Creates a bitmap holding a rounded frame filled with green on a white background.
    /// </summary>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="outLineColor">The Color of the frame.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    private static Bitmap CreateOutlineBitmap(Rectangle rect, Color outLineColor, Size borderRad)
    {
        var bitmap = new Bitmap(rect.Width + 1, rect.Height + 1);
        var g = Graphics.FromImage(bitmap);

        g.Clear(Color.White);

        DrawOutline(g, outLineColor, Color.Green, rect, borderRad);

        g.Dispose();

        return bitmap;
    }

    /// <summary>
    /// Fills the interior of a rounded rectangle with the specified Color. 
    /// </summary>
    /// <param name="this">The Graphics object for which this drawing method is called.</param>
    /// <param name="outLineColor">The Color to draw the outline of the rectangle</param>
    /// <param name="backgroundColor">The Color that represents the background color of the rectangle.</param>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    public static void DrawOutline(this Graphics @this, Color outLineColor, Color backgroundColor, Rectangle rect, Size borderRad)
    {
        DrawOutlineWithWidth(@this, outLineColor, backgroundColor, rect, borderRad, 1f);
    }

    /// <summary>
    /// Fills the interior of a rounded rectangle with the specified Color and specified pen width. 
    /// </summary>
    /// <param name="this">The Graphics object for which this drawing method is called.</param>
    /// <param name="outLineColor">The Color of the rectangle outline.</param>
    /// <param name="backgroundColor">The Color that represents the background color of the rectangle.</param>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    /// <param name="outlineWidth">The width of the outline of the rectangle.</param>
    public static void DrawOutlineWithWidth(this Graphics @this, Color outLineColor, Color backgroundColor, Rectangle rect, Size borderRad, float outlineWidth)
    {
        var pen = new Pen(outLineColor, outlineWidth);

        DrawRoundedFrame(@this, pen, backgroundColor, rect, borderRad);
        
        pen.Dispose();
    }

    /// <summary>
    /// Draws a filled rectangle with a border, alpha blended onto the graphics object.
    /// </summary>
    /// <param name="this">The Graphics object for which this drawing method is called.</param>
    /// <param name="outLineColor">The Color of the rectangle outline.</param>
    /// <param name="backgroundColor">The Color that fills the rectangle.</param>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="alpha">The amount of alpha blending 0-255.</param>
    public static void DrawFilledBorder(this Graphics @this, Color outLineColor, Color backgroundColor, Rectangle rect, byte alpha)
    {
        var bitmap = new Bitmap(rect.Width, rect.Height);
        var g = Graphics.FromImage(bitmap);

        using (Brush brush = new SolidBrush(backgroundColor))
        {
            g.FillRectangle(brush, new Rectangle(0, 0, rect.Width, rect.Height));
        }

        using (var pen = new Pen(outLineColor))
        {
            g.DrawRectangle(pen, new Rectangle(0, 0, rect.Width - 1, rect.Height - 1));
        }

        AlphaBlendBitmap(@this, bitmap, alpha, rect.X, rect.Y);

        bitmap.Dispose();
        g.Dispose();
    }

    /// <summary>
    /// Fills rounded rectangle with the specified color using blending.
    /// The blending is done between the background and the graphics object updated with the rounded rectangle.
    /// <remarks>Note! The graphics object has to have been updated with a background first.</remarks>
    /// </summary>
    /// <param name="this">The Graphics object for which this drawing method is called.</param>
    /// <param name="outLineColor">The Color of the rectangle outline.</param>
    /// <param name="backgroundColor">The Color that represents the background color of the rectangle.</param>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    /// <param name="alpha">The amount of alpha blending 0-255.</param>
    public static void DrawShadowBox(this Graphics @this, Color outLineColor, Color backgroundColor, Rectangle rect, Size borderRad, byte alpha)
    {
        var pen = new Pen(outLineColor);
        var bitmap = new Bitmap(rect.Width, rect.Height);
        var g = Graphics.FromImage(bitmap);
        var r = new Rectangle(0, 0, rect.Width, rect.Height);
        
        DrawRoundedFrame(g, pen, backgroundColor, r, borderRad);

        var background = new Bitmap(240, 320);
        var backgroundGraphics = Graphics.FromImage(background);

        // fill background target with background info
        CaptureScreen(@this, backgroundGraphics, 240, 320);

        // merge together background and blend image.
        AlphaBlendBitmap(backgroundGraphics, bitmap, alpha, rect.X, rect.Y);

        g.DrawImage(background, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);

        #region Vertical Line

        r.Width = r.Width - 1;
        r.Height = r.Height - 1;

        var frame = CreateOutlineBitmap(r, outLineColor, borderRad);

        var rAttribs = new System.Drawing.Imaging.ImageAttributes();
        rAttribs.SetColorKey(Color.Green, Color.Green);
        
        g.DrawImage(frame, new Rectangle(0, 0, rect.Width, rect.Height), 0, 0, frame.Width, frame.Height, GraphicsUnit.Pixel, rAttribs);

        #endregion

        DrawImageWithColorKey(@this, bitmap, rect);

        frame.Dispose();
        rAttribs.Dispose();
        backgroundGraphics.Dispose();
        background.Dispose();
        bitmap.Dispose();
        g.Dispose();
    }

    #region DrawRoundedFrame
    /// <summary>
    /// Draws a filled rounded rectangle with an outline.
    /// </summary>
    /// <param name="g">The Graphics object for which this drawing method is called.</param>
    /// <param name="outlinePen">The Pen that determines the color of the rectangle's border and the width of the border.</param>
    /// <param name="fillColor">The Color to be filled in.</param>
    /// <param name="rect">The Rectangle object that indicates the location and size of the rectangle.</param>
    /// <param name="borderRad">The Size that represents the radii of the corners of the round rectangle.</param>
    public static void DrawRoundedFrame(Graphics g, Pen outlinePen, Color fillColor, Rectangle rect, Size borderRad)
    {
        var points = new Point[8];

        // Inner area points
        points[0].X = rect.Left + borderRad.Width / 2;
        points[0].Y = rect.Top + 1;

        points[1].X = rect.Right - borderRad.Width / 2;
        points[1].Y = rect.Top + 1;

        points[2].X = rect.Right;
        points[2].Y = rect.Top + borderRad.Height / 2;

        points[3].X = rect.Right;
        points[3].Y = rect.Bottom - borderRad.Height / 2;

        points[4].X = rect.Right - borderRad.Width / 2;
        points[4].Y = rect.Bottom;

        points[5].X = rect.Left + borderRad.Width / 2;
        points[5].Y = rect.Bottom;

        points[6].X = rect.Left + 1;
        points[6].Y = rect.Bottom - borderRad.Height / 2;

        points[7].X = rect.Left + 1;
        points[7].Y = rect.Top + borderRad.Height / 2;

        var brush = new SolidBrush(fillColor);

        int halfOutLine = (int)(outlinePen.Width / 2);

        // ### Top right corner
        // fill
        g.FillEllipse(brush, rect.Right - borderRad.Width, rect.Top, borderRad.Width, borderRad.Height);
        // outline
        g.DrawEllipse(outlinePen, rect.Right - borderRad.Width, rect.Top, borderRad.Width, borderRad.Height);

        // ### Bottom right corner
        // fill
        g.FillEllipse(brush, rect.Right - borderRad.Width, rect.Bottom - borderRad.Height, borderRad.Width, borderRad.Height);
        // outline
        g.DrawEllipse(outlinePen, rect.Right - borderRad.Width, rect.Bottom - borderRad.Height, borderRad.Width, borderRad.Height);

        // ### Bottom left corner
        // fill
        g.FillEllipse(brush, rect.Left, rect.Bottom - borderRad.Height, borderRad.Width, borderRad.Height);
        // outline
        g.DrawEllipse(outlinePen, rect.Left, rect.Bottom - borderRad.Height, borderRad.Width, borderRad.Height);

        // ### Top left corner
        // fill
        g.FillEllipse(brush, rect.Left, rect.Top, borderRad.Width, borderRad.Height);
        // outline
        g.DrawEllipse(outlinePen, rect.Left, rect.Top, borderRad.Width, borderRad.Height);

        // middle part
        g.FillPolygon(brush, points);

        #region Borderlines

        // Topleft - topRight
        g.DrawLine(outlinePen, rect.Left + borderRad.Width / 2, rect.Top, rect.Right - borderRad.Width / 2, rect.Top);
        // Topright - bottomRight 
        g.DrawLine(outlinePen, rect.Right + halfOutLine, rect.Top + borderRad.Height / 2, rect.Right + halfOutLine, rect.Bottom - borderRad.Height / 2);
        // bottomLeft - bottomRight
        g.DrawLine(outlinePen, rect.Right - borderRad.Width / 2, rect.Bottom, rect.Left + borderRad.Width / 2, rect.Bottom);
        // topleft - bottomleft
        g.DrawLine(outlinePen, rect.Left, rect.Bottom - borderRad.Height / 2, rect.Left, rect.Top + borderRad.Height / 2);
        
        #endregion

        brush.Dispose();
    }
    #endregion
}
