/*
 * Loads and caches bitmaps, imaging images and fonts from folders beside the executable, and
 * registers bundled font files with the system. Each getter checks a static dictionary first and
 * creates and stores the asset only on a miss, so later calls return the same shared object. Image
 * paths choose the LargeResolution or SmallResolution folder from useHighDensity at first load.
 * GetFont and GetLogFont share one font dictionary, which ReleaseFont and DisposeAllFonts empty by
 * disposing and removing entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Drawing;
using Microsoft.WindowsCE.Forms;

public sealed class AssetCache
{
    /// <summary>
    /// Native font registration and window messaging from the device core library; SetLastError
    /// makes each call's error code readable through Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("coredll.dll", SetLastError = true)]
    public static extern int AddFontResource(string lpFileName);

    [DllImport("coredll.dll", SetLastError = true)]
    public static extern int RemoveFontResource(string lpFileName);

    [DllImport("coredll.dll", SetLastError = true)]
    public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

    private static string appFolder;

    public static string GetAppDirectory()
    {
        if (appFolder == null)
        {
            appFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        return appFolder;
    }

    private static Dictionary<string, Bitmap> Bitmaps = new Dictionary<string, Bitmap>();
    /// <summary>
    /// The cache key is the bare file name, so the resolution folder in effect when a name is first
    /// requested stays fixed for that name even if useHighDensity changes later.
    /// </summary>
    public static Bitmap GetBitmap(string img)
    {
        Bitmap image = null;
        if (Bitmaps.Keys.Contains(img))
        {
            image = Bitmaps[img];
        }
        else
        {
            // For "logo.png" with useHighDensity true this reads
            // <app>/Resources/Images/LargeResolution/logo.png.
            image = new Bitmap(Path.Combine(AssetCache.GetAppDirectory(), "Resources", "Images", (useHighDensity) ? "LargeResolution" : "SmallResolution", img));
            Bitmaps.Add(img, image);
        }

        return image;
    }

    private static Dictionary<string, IImage> Images = new Dictionary<string, IImage>();
    public static bool useHighDensity = true;
    /// <summary>
    /// Same caching as GetBitmap, but the file is decoded through the shared imaging factory into
    /// an IImage.
    /// </summary>
    public static IImage GetImage(string img)
    {
        IImage image = null;
        if (Images.Keys.Contains(img))
        {
            image = Images[img];
        }
        else
        {
            // An empty name yields null and is not cached, so no file load is tried for it.
            if (img == string.Empty)
                return null;

            IImagingFactory factory = ImagingFactoryHolder.GetImagingFactory();
            factory.CreateImageFromFile(Path.Combine(AssetCache.GetAppDirectory(), "Resources", "Images", (useHighDensity) ? "LargeResolution" : "SmallResolution", img), out image);
            Images.Add(img, image);
        }

        return image;
    }

    private static Dictionary<string, Font> Fonts = new Dictionary<string, Font>();
    public static bool fontLoadingEnabled = true;

    /// <summary>
    /// The key joins name, size and style text, so "Body", 12, Bold gives "Body12Bold". The cache
    /// owns the returned Font, and a caller that disposed it would leave a disposed font cached.
    /// </summary>
    public static Font GetFont(string name, int size, FontStyle fontStyle)
    {
        Font font = null;
        string key = name + size.ToString() + fontStyle.ToString();
        if (Fonts.Keys.Contains(key))
        {
            font = Fonts[key];
        }
        else
        {
            font = new Font(name, size, fontStyle);
            Fonts.Add(key, font);
        }

        return font;
    }

    /// <summary>
    /// Builds a Font from a LogFont with every field but face, height, quality and weight left at
    /// zero or default. The key must match the one ReleaseFont builds.
    /// </summary>
    public static Font GetLogFont(string name, int size, LogFontQuality quality, LogFontWeight weight)
    {
        Font font = null;
        string key = name + size.ToString() + quality.ToString() + weight.ToString();
        if (Fonts.Keys.Contains(key))
        {
            font = Fonts[key];
        }
        else
        {
            LogFont logFont = new LogFont();
            logFont.Width = 0;
            logFont.Escapement = 0;
            logFont.Orientation = 0;
            logFont.Italic = 0;
            logFont.Underline = 0;
            logFont.StrikeOut = 0;
            logFont.CharSet = LogFontCharSet.Default;
            logFont.OutPrecision = LogFontPrecision.Default;
            logFont.ClipPrecision = LogFontClipPrecision.Default;
            logFont.PitchAndFamily = LogFontPitchAndFamily.Default;
            logFont.FaceName = name;
            logFont.Height = size;
            logFont.Quality = quality;
            logFont.Weight = weight;

            // If the requested face cannot be built, the same description is retried with a fixed
            // fallback face. A second failure propagates and nothing is cached.
            try
            {
                font = FromLogFont(logFont);
            }
            catch
            {
                logFont.FaceName = "Trebuchet MS";
                font = FromLogFont(logFont);
            }

            Fonts.Add(key, font);
        }

        return font;
    }

    /// <summary>
    /// The font of a LogFont, whose height is the height of the character cell.
    /// </summary>
    private static Font FromLogFont(LogFont logFont)
    {
        FontStyle style = logFont.Weight >= LogFontWeight.SemiBold ? FontStyle.Bold : FontStyle.Regular;
        FontFamily family = new FontFamily(logFont.FaceName);
        // Converts cell height to em size: with Height 20, em height 2048 and ascent plus descent
        // 2400, the size is 20 * 2048 / 2400 ≈ 17.07 pixels.
        float emHeight = logFont.Height * family.GetEmHeight(style) / (float)(family.GetCellAscent(style) + family.GetCellDescent(style));
        return new Font(family, emHeight, style, GraphicsUnit.Pixel);
    }

    /// <summary>
    /// Disposes and drops the matching cached font, so the next GetLogFont call with these
    /// arguments creates a new one. Unknown keys do nothing.
    /// </summary>
    public static void ReleaseFont(string name, int size, LogFontQuality quality, LogFontWeight weight)
    {
        string key = name + size.ToString() + quality.ToString() + weight.ToString();
        if (Fonts.Keys.Contains(key))
        {
            Fonts[key].Dispose();
            Fonts.Remove(key);
        }
    }

    public static void DisposeAllFonts()
    {
        try
        {
            // Keys are copied first because DisposeFont removes entries while the loop runs. Any
            // exception is swallowed.
            var keys = Fonts.Keys.ToList();
            keys.ForEach(DisposeFont);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Registers every font file found in Resources/Fonts, then sends one broadcast message so
    /// running windows learn of the change. A missing folder or no matching files skips the
    /// broadcast, and any exception is swallowed.
    /// </summary>
    public static void LoadFontFiles()
    {
        try
        {
            string fontsFolder = Path.Combine(AssetCache.GetAppDirectory(), "Resources", "Fonts");
            if (Directory.Exists(fontsFolder))
            {
                string[] fonts = Directory.GetFiles(fontsFolder, "*.?pf");
                if (fonts.Length > 0)
                {
                    for (int i = 0; i < fonts.Length; i++)
                    {
                        AddFontResource(fonts[i]);
                    }
                    IntPtr broadcastHandle = new IntPtr(0xffff);
                    SendMessage(broadcastHandle, 0x1d, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }
        catch
        {
        }
    }

    public static void UnloadFontFiles()
    {
        try
        {
            string fontsFolder = Path.Combine(AssetCache.GetAppDirectory(), "Resources", "Fonts");
            if (Directory.Exists(fontsFolder))
            {
                string[] fonts = Directory.GetFiles(fontsFolder, "*.?pf");
                if (fonts.Length > 0)
                {
                    for (int i = 0; i < fonts.Length; i++)
                    {
                        RemoveFontResource(fonts[i]);
                    }
                    IntPtr broadcastHandle = new IntPtr(0xffff);
                    SendMessage(broadcastHandle, 0x1d, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }
        catch
        {
        }
    }

    private static void DisposeFont(string key)
    {
        Fonts[key].Dispose();
        Fonts.Remove(key);
    }
}
