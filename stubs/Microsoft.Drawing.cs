// Stand-in for the Windows CE Imaging API wrappers (namespace Microsoft.Drawing): the COM imaging factory
// is replaced by a managed ImagingFactory that loads image files with System.Drawing and draws them
// through Graphics.FromHdc on the device context it is given.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Microsoft.Drawing
{
    // ImageInfo of the Imaging API as this program names it: Offset is the width, Length the height.
    [StructLayout(LayoutKind.Sequential)]
    public struct MetricsRecord
    {
        public uint Offset;
        public uint Length;
    }

    public interface IImage
    {
        uint GetImageInfo(out MetricsRecord info);

        // rect is a Win32 RECT: X = left, Y = top, Width = right, Height = bottom.
        uint Draw(IntPtr hdc, ref Rectangle rect, IntPtr srcRect);
    }

    public interface IImagingFactory
    {
        uint CreateImageFromFile(string filename, out IImage image);
    }

    public class ImagingFactory : IImagingFactory
    {
        public uint CreateImageFromFile(string filename, out IImage image)
        {
            image = null;
            try
            {
                image = new BitmapImage(new Bitmap(filename));
                return 0;
            }
            catch (Exception)
            {
                return 0x80004005; // E_FAIL
            }
        }

        private sealed class BitmapImage : IImage
        {
            private readonly Bitmap bitmap;

            public BitmapImage(Bitmap bitmap)
            {
                this.bitmap = bitmap;
            }

            public uint GetImageInfo(out MetricsRecord info)
            {
                info = new MetricsRecord { Offset = (uint)bitmap.Width, Length = (uint)bitmap.Height };
                return 0;
            }

            public uint Draw(IntPtr hdc, ref Rectangle rect, IntPtr srcRect)
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.DrawImage(bitmap, Rectangle.FromLTRB(rect.X, rect.Y, rect.Width, rect.Height));
                }
                return 0;
            }
        }
    }
}
