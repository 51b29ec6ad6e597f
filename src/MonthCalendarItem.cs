/*
 * Holds a set of drawing and data helpers for a calendar screen. ImageTransition animates between
 * two frames: Start hands DrawTransition to a worker thread, which captures both frames and loops
 * until eased progress reaches 1, then raises the completed event. Each loop iteration has a
 * subclass such as ZoomTransition compose one frame through RenderCore. The painted cells
 * (TitleCell, TextCell, DateHeader) read their style from DisplayManager's current screen on each
 * paint, recompute their rectangles, reuse cached StringFormats while LayoutValid holds, and clear
 * Dirty after drawing. The remaining types convert angles, compare coordinates, ease and
 * interpolate values, order date bounds, blend bitmaps natively and tag code with attributes.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

#region ImageTransition
/// <summary>
/// Base for frame-to-frame animations. The base class captures the two frames, times the run and
/// cleans up. A subclass only supplies RenderCore, which must paint one complete frame for a given
/// eased progress between 0 and 1.
/// </summary>
public abstract class ImageTransition
{
    /// <summary>
    /// Changed only through the synchronized AddCompleted and RemoveCompleted. It is invoked on the
    /// worker thread once the animation ends.
    /// </summary>
    private EventHandler<TransitionEventArgs> completed;
    /// <summary>
    /// Set by Start so that RunOnThread, which takes no arguments, knows which surface to draw on.
    /// </summary>
    private Graphics targetGraphics;
    private ControlBase fromView;
    private ControlBase toView;
    /// <summary>
    /// An optional prepared frame. When it is null, DrawTransition paints the from-view into a new
    /// bitmap instead. DrawTransition disposes whichever frame it used, so a bitmap passed in here
    /// belongs to the transition afterwards.
    /// </summary>
    private Bitmap fromBitmap;
    private Bitmap toBitmap;
    /// <summary>
    /// Converted to milliseconds (Ticks / 10000) so it can be compared with elapsed
    /// Environment.TickCount values.
    /// </summary>
    private TimeSpan duration;
    /// <summary>
    /// Maps linear progress to the value given to RenderCore. When it is null, progress passes
    /// through unchanged.
    /// </summary>
    private IFloatTransform easing;
    private bool running;
    private Color backgroundColor;
    /// <summary>
    /// Polled once per loop iteration. When set, that iteration forces progress to 1, so a final
    /// frame is drawn before the loop exits. DrawTransition clears it at the end.
    /// </summary>
    private bool cancelled;
    private string transitionName = string.Empty;

    /// <summary>
    /// Parameter graphics draws onto buffer; the base copies buffer to the target at 0,0 after
    /// every call. destination is always Point.Empty from DrawTransition, and easing is the
    /// already-eased progress.
    /// </summary>
    protected abstract void RenderCore(Graphics graphics, Bitmap buffer, Bitmap toFrame, Bitmap fromFrame, Point destination, Brush backgroundBrush, float easing);

    /// <summary>
    /// SetBackgroundColor is private and only this constructor calls it, so frames painted from
    /// views are always cleared to white first.
    /// </summary>
    public ImageTransition()
    {
        SetBackgroundColor(Color.White);
        SetRunning(false);
        SetCancelled(false);
    }

    public ControlBase GetFromView()              { return fromView;        }
    public void SetFromView(ControlBase view)     { fromView = view;        }
    public ControlBase GetToView()                { return toView;          }
    public void SetToView(ControlBase view)       { toView = view;          }
    public void SetFromBitmap(Bitmap bitmap)      { fromBitmap = bitmap;    }
    public Bitmap GetFromBitmap()                 { return fromBitmap;      }
    public void SetToBitmap(Bitmap bitmap)        { toBitmap = bitmap;      }
    public Bitmap GetToBitmap()                   { return toBitmap;        }
    public TimeSpan GetDuration()                 { return duration;        }
    public void SetDuration(TimeSpan value)       { duration = value;       }
    public IFloatTransform GetEasing()            { return easing;          }
    public void SetEasing(IFloatTransform value)  { easing = value;         }
    public void SetRunning(bool value)            { running = value;        }
    public bool IsRunning()                       { return running;         }
    private Color GetBackgroundColor()            { return backgroundColor; }
    private void SetBackgroundColor(Color value)  { backgroundColor = value; }
    private void SetCancelled(bool value)         { cancelled = value;      }
    private bool IsCancelled()                    { return cancelled;       }

    /// <summary>
    /// Synchronized on an instance method locks the instance, so concurrent add and remove calls
    /// cannot lose a handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddCompleted(EventHandler<TransitionEventArgs> handler)
    {
        completed += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveCompleted(EventHandler<TransitionEventArgs> handler)
    {
        completed -= handler;
    }

    /// <summary>
    /// Both fields are assigned before thread.Start, so the worker reads the surface and name for
    /// this run. The method returns at once; the end of the run is reported through completed,
    /// which carries the name in TransitionEventArgs.
    /// </summary>
    public void Start(Graphics graphics, string name)
    {
        Thread thread = new Thread(new ThreadStart(RunOnThread));
        targetGraphics = graphics;
        transitionName = name;
        thread.Start();
    }

    /// <summary>
    /// Handlers of completed run on this worker thread, not on the thread that called Start.
    /// </summary>
    public void RunOnThread()
    {
        DrawTransition(targetGraphics);
        // completed is null when no handler is attached, so the check avoids invoking an empty
        // delegate.
        if (completed != null)
            completed(this, new TransitionEventArgs(transitionName));
    }

    /// <summary>
    /// Runs the whole animation on the calling thread. Start reaches it through RunOnThread, but it
    /// can also be called directly for a blocking run. Running is true for the duration.
    /// </summary>
    public void DrawTransition(Graphics graphics)
    {
        SetRunning(true);

        Bitmap toFrame;
        Graphics toGraphics;
        // With no prepared bitmap, a bitmap the size of the to-view is allocated, cleared to the
        // background colour and painted by the view itself.
        if (GetToBitmap() == null)
        {
            toFrame = new Bitmap(GetToView().Width, GetToView().Height);
            toGraphics = Graphics.FromImage(toFrame);
            toGraphics.Clear(GetBackgroundColor());
            GetToView().Paint(toGraphics);
        }
        else
        {
            toFrame = GetToBitmap();
            // A Graphics is created in this branch too, so both branches leave one that the
            // cleanup below disposes.
            toGraphics = Graphics.FromImage(toFrame);
        }

        Bitmap fromFrame;
        Graphics fromGraphics;
        if (GetFromBitmap() == null)
        {
            fromFrame = new Bitmap(GetFromView().Width, GetFromView().Height);
            fromGraphics = Graphics.FromImage(fromFrame);
            fromGraphics.Clear(GetBackgroundColor());
            GetFromView().Paint(fromGraphics);
        }
        else
        {
            fromFrame = GetFromBitmap();
            fromGraphics = Graphics.FromImage(fromFrame);
        }

        // The scratch buffer takes the from-frame's size. Every frame is composed here and reaches
        // the target in a single DrawImage, so the target only ever receives finished frames.
        Bitmap buffer = new Bitmap(fromFrame.Width, fromFrame.Height);
        using (Graphics bufferGraphics = Graphics.FromImage(buffer))
        {
            bool finished = false;
            // Milliseconds since system start, used as the reference point for elapsed time.
            long start = Environment.TickCount;
            Point destination = Point.Empty;
            Brush backgroundBrush = new SolidBrush(GetBackgroundColor());

            while (!finished)
            {
                // Progress is elapsed milliseconds over duration milliseconds, capped at 1.
                // Example: a duration of 5,000,000 ticks is 500 ms, so 125 ms in gives 0.25, and
                // 600 ms in gives min(1.2, 1) = 1. There is no delay between iterations, so the
                // number of frames depends on how fast rendering runs.
                float progress = Math.Min((float)(Environment.TickCount - start) / (float)(GetDuration().Ticks / 10000L), 1f);
                if (IsCancelled())
                    progress = 1f;
                // Math.Min returns exactly 1f once the duration has passed, so the last iteration
                // always renders the fully finished state.
                finished = progress == 1f;

                float eased;
                if (GetEasing() == null)
                    eased = progress;
                else
                    eased = GetEasing().Transform(progress);

                // RenderCore receives the eased value, and the complete buffer is then copied to
                // the target's origin.
                RenderCore(bufferGraphics, buffer, toFrame, fromFrame, destination, backgroundBrush, eased);
                graphics.DrawImage(buffer, 0, 0);
            }

            backgroundBrush.Dispose();
        }

        // The cleanup also disposes supplied bitmaps. Resetting running and cancelled afterwards
        // makes IsRunning report false and keeps a cancellation from carrying into the next run.
        fromGraphics.Dispose();
        fromFrame.Dispose();
        toGraphics.Dispose();
        toFrame.Dispose();
        buffer.Dispose();
        SetRunning(false);
        SetCancelled(false);
    }

    /// <summary>
    /// Only raises the flag. The loop notices it at its next iteration and draws one more frame at
    /// progress 1 before finishing normally, and completed is still raised.
    /// </summary>
    public void Cancel()
    {
        SetCancelled(true);
    }
}
#endregion

#region ZoomTransition
/// <summary>
/// The from-frame shrinks toward the centre, uncovering the to-frame drawn full size underneath it.
/// </summary>
public sealed class ZoomTransition : ImageTransition
{
    public ZoomTransition() { }

    protected override void RenderCore(Graphics graphics, Bitmap buffer, Bitmap toFrame, Bitmap fromFrame, Point destination, Brush backgroundBrush, float easing)
    {

        // scale runs from 1 down to 0 as easing goes from 0 to 1. Example: a 100×80 frame at
        // easing 0.25 gives scale 0.75 and a target rectangle at (12, 10), 75×60, centred because
        // the lost 25×20 is split evenly on each side.
        float scale = 1 - easing;
        // Laying the to-frame first, at full size, covers whatever the previous iteration left in
        // the buffer beneath the smaller from-frame.
        graphics.DrawImage(toFrame, 0, 0);       
        graphics.DrawImage(fromFrame, new Rectangle((int)(fromFrame.Width * (1 - scale) / 2), (int)(fromFrame.Height * (1 - scale) / 2), (int)(fromFrame.Width * scale), (int)(fromFrame.Height * scale)),new Rectangle(0, 0, fromFrame.Width, fromFrame.Height), GraphicsUnit.Pixel);
    }
}
#endregion 

#region DmsAngle
/// <summary>
/// Holds an angle as whole degrees, whole minutes and fractional seconds. The components are
/// unsigned, so the sign is kept in a separate flag.
/// </summary>
public sealed class DmsAngle
{
    private uint degrees;
    private bool isPositive;
    private uint minutes;
    private double seconds;

    public DmsAngle(double value)
    {
        // Zero counts as not positive, so ToDecimalDegrees returns -0.0 for it, which compares
        // equal to 0.
        isPositive = value > 0;
        // Splits the magnitude by truncation. Example: -12.5125 gives degrees 12, then 0.5125 × 60
        // = 30.75, so minutes 30 and seconds about 0.75 × 60 = 45, subject to floating-point
        // rounding.
        degrees = (uint)Math.Abs(value);
        double fraction = (Math.Abs(value) - Math.Abs((double)degrees)) * 60;
        minutes = (uint)fraction;
        seconds = (fraction - minutes) * 60;
    }

    public DmsAngle(bool isPositive, uint degrees, uint minutes, double seconds)
    {
        this.isPositive = isPositive;
        this.degrees = degrees;
        this.minutes = minutes;
        this.seconds = seconds;
    }

    /// <summary>
    /// Reverses the split. Example: 12 + 30/60 + 45/3600 = 12.5125, which is negated because
    /// isPositive is false.
    /// </summary>
    public double ToDecimalDegrees()
    {
        double result = degrees + minutes / 60d + seconds / 3600d;
        if (!isPositive)
            return result * -1;
        return result;
    }

    /// <summary>
    /// Joins the three components with separators taken from the string table. Seconds use default
    /// double formatting, so every fractional digit appears.
    /// </summary>
    public override string ToString()
    {
        return string.Concat(new object[]
        {
            degrees,
            StringTable.Get(196001075),
            minutes,
            StringTable.Get(196001034),
            seconds,
            StringTable.Get(196001029)
        });
    }

    public uint GetDegrees()   { return degrees;    }
    public bool IsPositive()   { return isPositive; }
    public uint GetMinutes()   { return minutes;    }
    public double GetSeconds() { return seconds;    }
}
#endregion

#region GeoPoint
/// <summary>
/// A latitude/longitude pair with value equality. Both Equals and == compare the two doubles field
/// by field.
/// </summary>
public sealed class GeoPoint
{
    private double latitude;
    private double longitude;

    public GeoPoint() 
    {
    }

    /// <summary>
    /// Uses double.Equals, under which NaN equals NaN and 0.0 equals -0.0. A null argument gives
    /// false.
    /// </summary>
    public bool IsEqualTo(GeoPoint obj)
    {
        // If parameter is null return false.
        if (obj == null)
        {
            return false;
        }

        if (GetType() != obj.GetType())
        {
            return false;
        }

        // Return true if the fields match:
        if (!GetLatitude().Equals(obj.GetLatitude()))
            return false;
        return GetLongitude().Equals(obj.GetLongitude());
    }

    /// <summary>
    /// The type test comes before the cast, so any non-GeoPoint argument, null included, yields
    /// false instead of throwing.
    /// </summary>
    public override bool Equals(object obj)
    {
        return obj is GeoPoint && IsEqualTo((GeoPoint)obj);
    }

    /// <summary>
    /// XOR of the two component hashes keeps equal points hashing alike. Swapped coordinates
    /// collide, though: (1, 2) and (2, 1) produce the same hash.
    /// </summary>
    public override int GetHashCode()
    {
        return GetLatitude().GetHashCode() ^ GetLongitude().GetHashCode();
    }

    /// <summary>
    /// ReferenceEquals is used for the null checks because comparing with == here would call this
    /// operator again and recurse.
    /// </summary>
    public static bool operator ==(GeoPoint a, GeoPoint b)
    {
        // If both are null, or both are same instance, return true.
        if (System.Object.ReferenceEquals(a, null))
        {
            return System.Object.ReferenceEquals(b, null);
        }
        if (System.Object.ReferenceEquals(b, null))
        {
            return false;
        }

        // Return true if the fields match:
        if (a.GetType() != b.GetType())
        {
            return false;
        }

        return a.IsEqualTo(b);
    }

    public static bool operator !=(GeoPoint a, GeoPoint b)
    {
        return !(a == b);
    }

    /// <summary>
    /// Returns a new instance every call, so callers can change the result without affecting
    /// others.
    /// </summary>
    public static GeoPoint CreateZero()
    {
        GeoPoint geoPoint = new GeoPoint();
        geoPoint.SetLatitude(0);
        geoPoint.SetLongitude(0);
        return geoPoint;
    }

    public double GetLatitude()              { return latitude;  }
    public void SetLatitude(double value)    { latitude = value; }
    public double GetLongitude()             { return longitude; }
    public void SetLongitude(double value)   { longitude = value; }
}
#endregion 

#region CosineEasing
/// <summary>
/// Ease-in-out curve. Either branch evaluates to 0.5 − 0.5·cos(π·v), giving 0 → 0, 0.25 → about
/// 0.146, 0.5 → 0.5 and 1 → 1, slow at both ends and fastest in the middle.
/// </summary>
public sealed class CosineEasing : IFloatTransform
{
    public CosineEasing()
    {
    }

    public float Transform(float value)
    {
        float result;
        if (value < 0.5f)
            result = 0.5f - (float)Math.Cos(value * Math.PI) * 0.5f;
        else
            result = (float)Math.Cos(value * Math.PI) * -0.5f + 0.5f;
        return result;
    }
}
#endregion

#region DateRange
/// <summary>
/// Holds a set of public readings and two bounds. The text methods order and format the bounds,
/// with the lower and upper text chosen by time rather than by which field holds the value.
/// </summary>
public sealed class DateRange
{
    public double Age;
    public Declination Latitude;
    public SignedCoordinate Longitude;
    public MoonPhase Phase;
    public DateTime RecordedAt;
    public int Illumination;
    public ZodiacSign Sign;
    public DateBound LowerBound = new DateBound();
    public DateBound UpperBound = new DateBound();

    public DateRange()
    {
    }

    /// <summary>
    /// When both bounds are valid, returns the earlier time, so swapped bounds still read
    /// correctly. Example: lower 10:00 and upper 08:00 give 08:00. Otherwise LowerBound.Time is
    /// formatted whatever its validity.
    /// </summary>
    public string GetLowerBoundText()
    {
        string text = StringTable.Get(196001053);
        if (LowerBound.IsValid && UpperBound.IsValid)
        {
            if (LowerBound.Time <= UpperBound.Time)
                text = LowerBound.Time.ToString(StringTable.Get(196018058));
            else
                text = UpperBound.Time.ToString(StringTable.Get(196018058));
        }
        else
        {
            text = LowerBound.Time.ToString(StringTable.Get(196018058));
        }
        return text;
    }

    /// <summary>
    /// Mirrors GetLowerBoundText and returns the later of two valid times. Otherwise
    /// UpperBound.Time is formatted.
    /// </summary>
    public string GetUpperBoundText()
    {
        string text = StringTable.Get(196001053);
        if (LowerBound.IsValid && UpperBound.IsValid)
        {
            if (LowerBound.Time <= UpperBound.Time)
                text = UpperBound.Time.ToString(StringTable.Get(196018058));
            else
                text = LowerBound.Time.ToString(StringTable.Get(196018058));
        }
        else
        {
            text = UpperBound.Time.ToString(StringTable.Get(196018058));
        }
        return text;
    }

    /// <summary>
    /// Averages the two times' ticks. Example: 08:00 and 10:00 on one day give 09:00. Ticks never
    /// exceed about 3.2e18, so the sum stays within a long. When neither bound is valid,
    /// UpperBound.Message is shown; when exactly one is valid, the initial string-table text is
    /// returned.
    /// </summary>
    public string GetMidpointText()
    {
        string text = StringTable.Get(196001053);
        if (LowerBound.IsValid && UpperBound.IsValid)
        {
            long ticks = (LowerBound.Time.Ticks + UpperBound.Time.Ticks) / 2L;
            text = new DateTime(ticks).ToString(StringTable.Get(196018058));
        }
        else if (!LowerBound.IsValid && !UpperBound.IsValid)
        {
            text = UpperBound.Message;
        }
        return text;
    }
}
#endregion

#region TitleCell
/// <summary>
/// A row with an icon panel at one side, a secondary text line above a primary one, and an accent
/// strip along the bottom. The whole layout mirrors for right-to-left, and a click forwards the
/// row's command to the host.
/// </summary>
public sealed class TitleCell : ControlBase
{
    private Rectangle iconRect;
    private Rectangle secondaryRect;
    private Rectangle primaryRect;
    private Rectangle accentRect;
    private Rectangle backgroundRect;
    private StringFormat stringf;
    private bool alignright;
    private int itemindex;
    private int accentthickness;
    private Brush accentbrush;
    private Brush backgroundbrush;
    private string primarytext;
    private string secondarytext;
    private Brush primarybrush;
    private Brush secondarybrush;
    private int rowpadding;
    private Font primaryfont;
    private Font secondaryfont;
    private Bitmap icon;
    private int iconheight;
    private int iconwidth;
    private int iconleftmargin;
    private int rightmargin;
    private int actionindex;
    private object actiontag;

    public TitleCell()
    {
        // -1 means no command; OnClick ignores clicks until a real index is set.
        SetActionIndex(-1);
        SetActionTag(null);

        AddClick(new EventHandler(OnClick));
    }

    public void SetRightAligned           (bool align)      { alignright = align;          }
    public bool IsRightAligned            ()                { return alignright;           }
    public void SetItemIndex              (int index)       { itemindex = index;           }
    public int GetItemIndex               ()                { return itemindex;            }
    public void SetAccentThickness        (int thickness)   { accentthickness = thickness; }
    public int GetAccentThickness         ()                { return accentthickness;      }
    public void SetAccentBrush            (Brush brush)     { accentbrush = brush;         }
    public Brush GetAccentBrush           ()                { return accentbrush;          }
    public void SetBackgroundBrush        (Brush brush)     { backgroundbrush = brush;     }
    public Brush GetBackgroundBrush       ()                { return backgroundbrush;      }
    public void SetPrimaryText            (string text)     { primarytext = text;          }
    public string GetPrimaryText          ()                { return primarytext;          }
    public void SetSecondaryText          (string text)     { secondarytext = text;        }
    public string GetSecondaryText        ()                { return secondarytext;        }
    public void SetPrimaryTextBrush       (Brush brush)     { primarybrush = brush;        }
    public Brush GetPrimaryTextBrush      ()                { return primarybrush;         }
    public void SetSecondaryTextBrush     (Brush brush)     { secondarybrush = brush;      }
    public Brush GetSecondaryTextBrush    ()                { return secondarybrush;       }
    public void SetRowPadding             (int padding)     { rowpadding = padding;        }
    public int GetRowPadding              ()                { return rowpadding;           }
    public void SetPrimaryFont            (Font font)       { primaryfont = font;          }
    public Font GetPrimaryFont            ()                { return primaryfont;          }
    public void SetSecondaryFont          (Font font)       { secondaryfont = font;        }
    public Font GetSecondaryFont          ()                { return secondaryfont;        }
    public void SetIcon                   (Bitmap image)    { icon = image;                }
    public Bitmap GetIcon                 ()                { return icon;                 }
    public void SetIconHeight             (int height)      { iconheight = height;         }
    public int GetIconHeight              ()                { return iconheight;           }
    public void SetIconWidth              (int width)       { iconwidth = width;           }
    public int GetIconWidth               ()                { return iconwidth;            }
    public void SetIconLeftMargin         (int margin)      { iconleftmargin = margin;     }
    public int GetIconLeftMargin          ()                { return iconleftmargin;       }
    public void SetRightMargin            (int margin)      { rightmargin = margin;        }
    public int GetRightMargin             ()                { return rightmargin;          }
    public void SetActionIndex            (int index)       { actionindex = index;         }
    public int GetActionIndex             ()                { return actionindex;          }
    public void SetActionTag              (object mtag)     { actiontag = mtag;            }
    public object GetActionTag            ()                { return actiontag;            }

    /// <summary>
    /// Reloads style and layout on every paint so screen or direction changes take effect. The
    /// accent strip is filled last, so it sits over anything else drawn in the bottom rows.
    /// </summary>
    protected override void OnPaint (Graphics graphics)
    {
        if(        !Visible )
            return;

        LoadSettings                    ();

        graphics.FillRectangle          ( GetBackgroundBrush(), backgroundRect );
        graphics.DrawImage              ( GetIcon(), iconRect.Left, iconRect.Top );
        graphics.DrawString             ( GetPrimaryText (), GetPrimaryFont (), GetPrimaryTextBrush (), primaryRect, stringf );
        graphics.DrawString             ( GetSecondaryText (), GetSecondaryFont (), GetSecondaryTextBrush (), secondaryRect, stringf );
        graphics.FillRectangle          ( GetAccentBrush (), accentRect );

        Dirty = false;
    }

    /// <summary>
    /// Re-reads all sizes, brushes and fonts from the current screen and recomputes every rectangle
    /// on each call. The StringFormat is rebuilt only while LayoutValid is false, so its alignment
    /// follows the direction in effect when layout was last invalidated.
    /// </summary>
    private void LoadSettings ()
    {
        Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveRowHeight;
        SetAccentThickness       (DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleLineSize);
        SetAccentBrush           (DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrushInfo);
        SetPrimaryFont           (DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateFont);
        SetPrimaryTextBrush      (DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrush);
        SetRowPadding            (DisplayManager.GetCurrentScreen().View.Common.EditEvent.RowSpacing);
        SetRightMargin           (DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth);
        SetSecondaryFont         (DisplayManager.GetCurrentScreen().View.Common.EditEvent.LabelFont);
        SetSecondaryTextBrush    (DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrushError);
        SetIconLeftMargin        (DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth);
        SetIconWidth             (DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateColumnWidth);
        SetIconHeight            (DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth);
        SetBackgroundBrush       (DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundButtonsPanelColor);
        SetRightAligned          (DisplayManager.Config.GetInfo().IsRightToLeft());
    
        // Width reserved for the icon column. Example: margin 4, icon height 32 and right margin 8
        // give 4·2 + 32 + 8 = 48.
        int iconArea = GetIconLeftMargin() * 2 + GetIconHeight() + GetRightMargin();
        // Full-width strip whose bottom edge is the row's bottom edge, as tall as the accent
        // thickness.
        accentRect = new Rectangle(boundsLeft, boundsTop + boundsHeight - GetAccentThickness(), boundsWidth, GetAccentThickness());
        
        if (!IsRightAligned())
        {
            if (!LayoutValid)
            {
                stringf = new StringFormat();
                stringf.Alignment     = StringAlignment.Near;
                stringf.LineAlignment = StringAlignment.Center;
                stringf.FormatFlags   = StringFormatFlags.NoWrap;
            }
            // Vertically centred in the height left above the accent. Example: height 60, icon
            // width 32 and accent 2 give a top offset of (60 − 32 − 2) / 2 = 13.
            iconRect          = new Rectangle(boundsLeft + GetIconLeftMargin(), 
                                        boundsTop + (boundsHeight - GetIconWidth() - GetAccentThickness()) / 2,
                                        GetIconWidth(), 
                                        GetIconHeight());
            // The secondary line fills the top half and the primary line covers from a quarter
            // down to the bottom, so they overlap. With centred line alignment at height 60, their
            // centres fall at 15 and 37.5. Both widths exclude the icon area and the right margin.
            secondaryRect     = new Rectangle(boundsLeft + iconArea, boundsTop, boundsWidth - iconArea - GetRightMargin(), boundsHeight / 2);
            primaryRect       = new Rectangle(boundsLeft + iconArea, boundsTop + boundsHeight / 4, boundsWidth - iconArea - GetRightMargin(), boundsHeight - boundsHeight / 4);
            // Panel behind the icon column. With the example above it is 48 − 8 = 40 pixels wide,
            // starting at the left edge.
            backgroundRect    = new Rectangle(boundsLeft, boundsTop, iconArea - GetRightMargin(), boundsHeight);
        }
        else
        {
            if (!LayoutValid)
            {
               stringf = new StringFormat();
               stringf.Alignment     = StringAlignment.Far;
               stringf.LineAlignment = StringAlignment.Center;
               stringf.FormatFlags   = StringFormatFlags.NoWrap;
            }
            
            // Mirrored: the icon sits its left margin away from the right edge.
            iconRect          = new Rectangle(boundsLeft + boundsWidth - GetIconLeftMargin() - GetIconHeight(),
                                        boundsTop + (boundsHeight - GetIconWidth() - GetAccentThickness()) / 2,
                                        GetIconWidth(), 
                                        GetIconHeight());
            secondaryRect     = new Rectangle(boundsLeft + GetRightMargin(), boundsTop, boundsWidth - iconArea - GetRightMargin(), boundsHeight / 2);
            primaryRect       = new Rectangle(boundsLeft + GetRightMargin(), boundsTop + boundsHeight / 4, boundsWidth - iconArea - GetRightMargin(), boundsHeight - boundsHeight / 4);
            // Starts at the right edge minus (iconArea − rightMargin), so the panel ends flush
            // with the right edge and has the same width as in left-to-right layout.
            backgroundRect    = new Rectangle(boundsLeft + boundsWidth - iconArea + GetRightMargin(), boundsTop, iconArea - GetRightMargin(), boundsHeight);
        }
        
        LayoutValid = true;
    }

    /// <summary>
    /// Passes the stored index and tag to the host only when an action index has been assigned.
    /// </summary>
    private void OnClick(object sender, EventArgs e)
    {
       if (GetActionIndex() != -1)
           GetHost().OnCommand(GetActionIndex(), GetActionTag());
    }
}
#endregion 

#region TextCell
/// <summary>
/// A single-line header cell: a background fill with one vertically centred text line inset from
/// both sides.
/// </summary>
public sealed class TextCell : ControlBase
{
    private Rectangle textrect;
    private Rectangle rectangle;
    private StringFormat stringf;
    private bool alignleft;
    private int itemindex;
    private string text;
    private Font font;
    private Brush textbrush;
    private int padding;
    private Brush backgroundbrush;
    private bool highlighted;

    public TextCell()
    {
        SetHighlighted                 (false);
    }

    public void SetLeftAligned            (bool align)       { alignleft = align;         }
    public bool IsLeftAligned             ()                 { return alignleft;          }
    public void SetItemIndex              (int index)        { itemindex = index;         }
    public int GetItemIndex               ()                 { return itemindex;          }
    public void SetText                   (string value)     { text = value;              }
    public string GetText                 ()                 { return text;               }
    public void SetFont                   (Font value)       { font = value;              }
    public Font GetFont                   ()                 { return font;               }
    public void SetTextBrush              (Brush brush)      { textbrush = brush;         }
    public Brush GetTextBrush             ()                 { return textbrush;          }
    public void SetPadding                (int value)        { padding = value;           }
    public int GetPadding                 ()                 { return padding;            }
    public void SetBackgroundBrush        (Brush brush)      { backgroundbrush = brush;   }
    public Brush GetBackgroundBrush       ()                 { return backgroundbrush;    }
    public void SetHighlighted            (bool value)       { highlighted = value;       }
    public bool IsHighlighted             ()                 { return highlighted;        }

    protected override void OnPaint (Graphics graphics)
    {
        if(     !Visible )
            return;

        LoadSettings                                                     ();

        graphics.FillRectangle                                           ( GetBackgroundBrush(), rectangle );
        graphics.DrawString                                              ( GetText(), GetFont(), GetTextBrush(), textrect, stringf );

        Dirty = false;
    }

    private void LoadSettings ()
    {
        Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderRowHeight;
        // A highlighted cell takes the alternate title brush; the choice is re-read on every
        // paint.
        SetTextBrush             (!IsHighlighted()
                                  ? DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrush
                                  : DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrushInfo);
        SetFont                  (DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleFont);
        SetPadding               (DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth);
        SetBackgroundBrush       (DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundColor);
        SetLeftAligned           (!DisplayManager.Config.GetInfo().IsRightToLeft());

        // The text is inset by the padding on both sides. Example: width 200 and padding 10 give a
        // text rectangle at +10 that is 180 wide. The background always covers the full bounds.
        textrect          = new Rectangle(boundsLeft + GetPadding(), boundsTop, boundsWidth - GetPadding() * 2, boundsHeight);
        rectangle         = new Rectangle(boundsLeft, boundsTop, boundsWidth, boundsHeight);

        // As in TitleCell, alignment is fixed when the format is built and does not follow later
        // direction changes while LayoutValid stays true.
        if (!LayoutValid)
        {
            stringf = new StringFormat();
            stringf.Alignment     = IsLeftAligned() ? StringAlignment.Near : StringAlignment.Far;
            stringf.LineAlignment = StringAlignment.Center;
            stringf.FormatFlags   = StringFormatFlags.NoWrap;
        }
        
        LayoutValid = true;
    }
}
#endregion 

#region NativeBlender
/// <summary>
/// Imports native blitting functions from coredll.dll for drawing a bitmap with uniform
/// translucency.
/// </summary>
public sealed class NativeBlender
{
    [DllImport("coredll.dll", EntryPoint = "AlphaBlend")]
    public static extern int AlphaBlend(IntPtr hdcDest, int xDest, int yDest, int widthDest, int heightDest, IntPtr hdcSrc, int xSrc, int ySrc, int widthSrc, int heightSrc, BlendFunction blendFunction);

    [DllImport("coredll.dll", EntryPoint = "BitBlt")]
    public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, RasterOperation rop);

    public NativeBlender()
    {
    }

    /// <summary>
    /// SourceConstantAlpha applies one opacity to the whole bitmap, from 0 (invisible) to 255
    /// (opaque). AlphaFormat 0 ignores any per-pixel alpha, and BlendOp 0 is source-over. Example:
    /// alpha 128 mixes roughly half bitmap and half existing pixels. Both device contexts are
    /// released before the using block ends, so the Graphics objects can be used and disposed
    /// again.
    /// </summary>
    public static void DrawWithAlpha(Graphics graphics, Bitmap bitmap, byte alpha, int x, int y)
    {
        using (Graphics source = Graphics.FromImage(bitmap))
        {
            IntPtr targetHdc = graphics.GetHdc();
            IntPtr sourceHdc = source.GetHdc();
            BlendFunction blend = default(BlendFunction);
            blend.BlendOp = 0;
            blend.BlendFlags = 0;
            blend.SourceConstantAlpha = alpha;
            blend.AlphaFormat = 0;
            AlphaBlend(targetHdc, x, y, bitmap.Width, bitmap.Height, sourceHdc, 0, 0, bitmap.Width, bitmap.Height, blend);
            graphics.ReleaseHdc(targetHdc);
            source.ReleaseHdc(sourceHdc);
        }
    }
}
#endregion

#region DateHeader
/// <summary>
/// Header showing the selected date: a day panel filled with a gradient, a weekday line and
/// relative-day text, then month and year. Green fills mark today and orange fills any other day;
/// clicking opens the day view.
/// </summary>
public sealed class DateHeader : ControlBase
{
    private Rectangle bottomRect;
    private Rectangle textRect;
    private Rectangle monthRect;
    private Rectangle dayRect;
    private StringFormat monthFormat;
    private StringFormat yearFormat;
    private StringFormat dayFormat;
    private bool layoutRightToLeft;

    /// <summary>
    /// Bounds come from the current screen's style at construction time, so later style changes do
    /// not move the header.
    /// </summary>
    public DateHeader()
    {
        AddMouseDown(new MouseEventHandler(Header_MouseDown));
        AddMouseMove(new MouseEventHandler(Header_MouseMove));
        AddMouseClick(new MouseEventHandler(Header_MouseClick));
        AddMouseUp(new MouseEventHandler(Header_MouseUp));

        boundsTop    = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Ypos;
        boundsLeft   = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Xpos;
        boundsWidth = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Width;
        boundsHeight  = DisplayManager.GetCurrentScreen().View.Agenda.Style.RowHeight;
    }

    /// <summary>
    /// This overload sets no bounds; they stay at whatever the base constructor leaves.
    /// </summary>
    public DateHeader(ControlHost host) : base(host)
    {
    }

    protected override void OnPaint(Graphics graphics)
    {
        if(!Visible)
            return;
        
        RefreshLayout();

        // Only the date parts are compared, so any time on today's date gets the green styling.
        if (CalendarState.CurrentDate.Date == DateTime.Now.Date)
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.EventList.Style.GreenBackgroundBrush, GetBounds());
            GraphicsExtensions.FillGradientWithSettings(graphics, dayRect, DisplayManager.GetCurrentScreen().View.Menu.Style.GreenGradient);
        }
        else
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderTextBrush, GetBounds());
            GraphicsExtensions.FillGradientWithSettings(graphics, dayRect, DisplayManager.GetCurrentScreen().View.Menu.Style.OrangeGradient);
        }
        graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.EventList.Style.LineBrush, bottomRect);
        // Each pair of texts shares one rectangle with opposite alignments. Weekday and relative
        // day sit at the two ends of textRect, and month and year at the two ends of monthRect.
        graphics.DrawString(CalendarState.WeekdayText, DisplayManager.GetCurrentScreen().View.Agenda.Style.SmallFont, DisplayManager.GetCurrentScreen().View.Agenda.Style.SmallBrush, textRect, monthFormat);
        graphics.DrawString(CalendarState.GetRelativeDayText(), DisplayManager.GetCurrentScreen().View.Agenda.Style.SmallFont, DisplayManager.GetCurrentScreen().View.Agenda.Style.SmallBrush, textRect, yearFormat);
        graphics.DrawString(CalendarState.MonthNameText, DisplayManager.GetCurrentScreen().View.Agenda.Style.SecondaryFont, DisplayManager.GetCurrentScreen().View.Agenda.Style.SecondaryBrush, monthRect, monthFormat);
        graphics.DrawString(CalendarState.YearText, DisplayManager.GetCurrentScreen().View.Agenda.Style.SecondaryFont, DisplayManager.GetCurrentScreen().View.Agenda.Style.SecondaryBrush, monthRect, yearFormat);
        graphics.DrawString(CalendarState.DayText, DisplayManager.GetCurrentScreen().View.Agenda.Style.PrimaryFont, DisplayManager.GetCurrentScreen().View.Agenda.Style.SelectedBrush, dayRect, dayFormat);

        Dirty = false;
    }

    private void Header_MouseClick(object sender, MouseEventArgs e)
    {
        OpenDayView();
    }

    private void Header_MouseDown(object sender, MouseEventArgs e)
    {
    }

    private void Header_MouseMove(object sender, MouseEventArgs e)
    {
    }

    private void Header_MouseUp(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Returns early while the cached layout is valid and the reading direction has not changed. A
    /// direction switch therefore rebuilds both the formats and the rectangles.
    /// </summary>
    public void RefreshLayout()
    {
        if (LayoutValid && layoutRightToLeft == DisplayManager.Config.GetInfo().IsRightToLeft())
            return;
        layoutRightToLeft = DisplayManager.Config.GetInfo().IsRightToLeft();

        // Puts the separator line in the bottom BorderSize pixels of the header.
        int offset = boundsHeight - DisplayManager.GetCurrentScreen().View.EventList.Style.BorderSize;
        bottomRect = new Rectangle(boundsLeft, boundsTop + offset, boundsWidth, DisplayManager.GetCurrentScreen().View.EventList.Style.BorderSize);

        dayFormat                     = new StringFormat();
        dayFormat.Alignment            = StringAlignment.Center;
        dayFormat.FormatFlags         = StringFormatFlags.NoWrap;
        dayFormat.LineAlignment        = StringAlignment.Center;

        yearFormat                       = new StringFormat();
        yearFormat.Alignment              = !DisplayManager.Config.GetInfo().IsRightToLeft() ? StringAlignment.Far : StringAlignment.Near;
        yearFormat.FormatFlags           = StringFormatFlags.NoClip;
        yearFormat.LineAlignment          = StringAlignment.Center;

        monthFormat                      = new StringFormat();
        monthFormat.Alignment             = !DisplayManager.Config.GetInfo().IsRightToLeft() ? StringAlignment.Near : StringAlignment.Far;
        monthFormat.FormatFlags          = StringFormatFlags.NoClip;
        monthFormat.LineAlignment         = StringAlignment.Center;

        // The month row starts a quarter of the way down and is three quarters tall, overlapping
        // the top-half textRect, so the two lines centre at different heights.
        int monthTop = boundsTop + boundsHeight / 4;
        if (!DisplayManager.Config.GetInfo().IsRightToLeft())
        {
            // The day panel is TimeColumnWidth plus twice AlarmButtonWidth wide. Example: 40 +
            // 2·10 = 60, and with width 240 and gap 8 the month area starts at +68 and is 240 − 60
            // − 16 = 164 wide.
            dayRect    = new Rectangle(boundsLeft, boundsTop, DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth + DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth * 2, boundsHeight);
            monthRect  = new Rectangle(boundsLeft + dayRect.Width + DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth, monthTop, boundsWidth - dayRect.Width - DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth * 2, boundsHeight * 3 / 4);
            textRect   = new Rectangle(monthRect.Left, boundsTop, monthRect.Width, boundsHeight / 2);
        }
        else
        {
            int dayWidth = DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth + DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth * 2;
            // Mirrored: the day panel sits at the right edge, and the month area starts one gap in
            // from the left.
            dayRect    = new Rectangle(boundsLeft + boundsWidth - dayWidth, boundsTop, dayWidth, boundsHeight);
            monthRect  = new Rectangle(boundsLeft + DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth, monthTop, boundsWidth - dayRect.Width - DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth * 2, boundsHeight * 3 / 4);
            textRect   = new Rectangle(monthRect.Left, boundsTop, monthRect.Width, boundsHeight / 2);
        }

        LayoutValid = true;
    }

    private void OpenDayView()
    {
        GetHost().OnCommand(8, 1);
    }
}
#endregion 

#region ClassMarkerAttribute
/// <summary>
/// Assembly-only marker that can be applied once. allowDerived starts as true and changes only
/// through its setter.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
[ComVisible(true)]
internal sealed class ClassMarkerAttribute : System.Attribute
{
    private bool mode;
    private bool allowDerived;

    public ClassMarkerAttribute(bool mode)
    {
        this.mode         = mode;
        this.allowDerived = true;
    }

    public bool IsEnabled        ( ) { return mode;         }
    public bool GetAllowDerived  ( ) { return allowDerived; }
    public void SetAllowDerived  (bool value) { allowDerived = value; }
}
#endregion

#region LayoutHintAttribute
/// <summary>
/// Marker that can be applied several times to almost any target. Every flag defaults to true, and
/// the label comes from the string table.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
[ComVisible(true)]
internal sealed class LayoutHintAttribute : System.Attribute
{
    private bool enabled;
    private bool required;
    private string label;
    private bool visible;

    public LayoutHintAttribute()
    {
        enabled  = true;
        required = true;
        label    = StringTable.Get(195998441);
        visible  = true;
    }

    public bool IsEnabled    ( )              { return enabled;   }
    public void SetEnabled   (bool value)     { enabled = value;  }
    public bool IsRequired   ( )              { return required;  }
    public void SetRequired  (bool value)     { required = value; }
    public string GetLabel   ( )              { return label;     }
    public void SetLabel     (string value)   { label = value;    }
    public bool IsVisible    ( )              { return visible;   }
    public void SetVisible   (bool value)     { visible = value;  }
}
#endregion

#region ColorInterpolator
/// <summary>
/// Tweens a colour channel by channel from the start value toward the target value using the last
/// progress value.
/// </summary>
public sealed class ColorInterpolator : Tween<Color>
{
    public ColorInterpolator(object holder, string name, TimeSpan duration)
        : base(holder, name, duration)
    {
    }

    /// <summary>
    /// Each channel is start + (target − start) × progress, truncated and then clamped to 0–255 in
    /// case progress leaves 0–1. Example: start (0, 100, 200), target (255, 50, 200) and progress
    /// 0.5 give (127, 75, 200). FromArgb with three components makes the result fully opaque.
    /// </summary>
    public override Color ComputeValue()
    {
        return Color.FromArgb(Math.Min(255, Math.Max(0, GetStartValue().R + (int)((GetTargetValue().R - GetStartValue().R) * GetLastProgress()))),
                              Math.Min(255, Math.Max(0, GetStartValue().G + (int)((GetTargetValue().G - GetStartValue().G) * GetLastProgress()))),
                              Math.Min(255, Math.Max(0, GetStartValue().B + (int)((GetTargetValue().B - GetStartValue().B) * GetLastProgress()))));
    }
}
#endregion 

#region TintedBox
/// <summary>
/// A rectangle whose drawing routine depends on three things: a nonzero corner radius, an alpha
/// below 255, and whether a gradient is set.
/// </summary>
public sealed class TintedBox : ControlBase
{
    private Color backgroundColor;
    private Color foreColor;
    private int cornerRadius;
    private int borderWidth;
    private ColorGradient gradient;

    public TintedBox() 
    {
        foreColor   = Color.Transparent;
        backgroundColor = Color.Transparent;
        borderWidth     = 1;
        gradient       = null;
    }

    protected override void OnPaint(Graphics graphics)
    {
        // Drawn at the control's own position, so the rectangle is given in the parent's
        // coordinates.
        Rectangle rect = new Rectangle(Left, Top, Width, Height);            
        if (cornerRadius > 0)
        {                
            if (GetAlpha() == 255)
            {                    
                // Rounded and opaque: an outline in the two colours without a gradient, or a
                // bordered rectangle using the gradient's first two colours.
                if (gradient == null)
                    GraphicsExtensions.DrawOutline(graphics, backgroundColor, foreColor, rect, new Size(cornerRadius, cornerRadius));
                else
                    GraphicsExtensions.DrawBorderedRectangle(graphics, rect, gradient.GetColors()[0], gradient.GetColors()[1], backgroundColor, new Size(cornerRadius, cornerRadius));
            }
            else
            {
                // Rounded and translucent: the same choice, drawn by the shadow variants with the
                // current alpha.
                if (gradient == null)
                    GraphicsExtensions.DrawShadowBox(graphics, backgroundColor, foreColor, rect, new Size(cornerRadius, cornerRadius), GetAlpha());
                else
                    GraphicsExtensions.DrawShadowedRectangle(graphics, rect, gradient.GetColors()[0], gradient.GetColors()[1], backgroundColor, new Size(cornerRadius, cornerRadius), GetAlpha());
            }
        }
        else
        {
            if (GetAlpha() == 255)
            {
                if (gradient != null)
                {
                    GraphicsExtensions.FillGradientRectangle(graphics, rect, gradient.GetColors()[0], gradient.GetColors()[1], gradient.GetMode());
                }
                else
                {
                    // A square, opaque box without a gradient fills with foreColor. A new brush is
                    // created and disposed on each paint.
                    using (Brush brush = new SolidBrush(foreColor))
                    {
                        graphics.FillRectangle(brush, rect);
                    }
                }
            }
            else
            {
                // A square, translucent box draws a filled border from the two colours and alpha,
                // whether or not a gradient is set.
                GraphicsExtensions.DrawFilledBorder(graphics, backgroundColor, foreColor, rect, GetAlpha());
            }
        }
    }

    public int GetCornerRadius()                { return cornerRadius;  }
    /// <summary>
    /// Redraws only when the radius actually changes, so repeating the same value costs nothing.
    /// </summary>
    public void SetCornerRadius(int value) 
    { 
        if (cornerRadius != value)
        { 
            cornerRadius = value;  
            Redraw();
        }
    }

    public int GetBorderWidth()                 { return borderWidth;   }
    public void SetBorderWidth(int value)       { borderWidth = value;  }

    public ColorGradient GetGradient()   { return gradient;     }

    /// <summary>
    /// The gradient is compared by reference. A new gradient with equal colours still triggers a
    /// redraw, while changing the current instance in place does not.
    /// </summary>
    public void SetGradient(ColorGradient value)
    { 
        if (!ReferenceEquals(gradient, value))
        { 
            gradient = value;
            Redraw();
        }
    }
}
#endregion
