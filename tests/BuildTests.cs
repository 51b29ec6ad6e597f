using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Xunit;

public class CalendarConversionTests
{
    [Fact]
    public void PersianCalendarConvertsBothWays()
    {
        PersianDate nowruz = PersianCalendar.FromDateTime(new DateTime(2024, 3, 20));
        Assert.Equal(new[] { 1403, 1, 1 }, new[] { nowruz.GetYear(), nowruz.GetMonth(), nowruz.GetDay() });

        PersianDate lastDay = PersianCalendar.FromDateTime(new DateTime(2024, 3, 19));
        Assert.Equal(new[] { 1402, 12, 29 }, new[] { lastDay.GetYear(), lastDay.GetMonth(), lastDay.GetDay() });

        Assert.Equal(new DateTime(2024, 3, 20), PersianCalendar.ToDateTime(new PersianDate(1403, 1, 1, 0, 0, 0)));

        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR"); // day before month
            Assert.Equal(new DateTime(2024, 3, 20), PersianCalendar.ToDateTime(new PersianDate(1403, 1, 1, 0, 0, 0)));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }

        Func<string, string[]> names = name => (string[])typeof(PersianCalendar).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        Assert.Equal(new[] { "یکشنبه", "دوشنبه", "سه‌شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" }, names("GetWeekdayNames"));
        Assert.Equal(new[] { "ی", "د", "س", "چ", "پ", "ج", "ش" }, names("GetShortWeekdayNames"));
    }

    [Fact]
    public void PatternCalendarConvertsBothWays()
    {
        var calendar = new PatternCalendar();
        DateTime nowruz = new DateTime(2024, 3, 20);
        Assert.Equal(1403, calendar.GetYear(nowruz));
        Assert.Equal(1, calendar.GetMonth(nowruz));
        Assert.Equal(1, calendar.GetDayOfMonth(nowruz));
        Assert.Equal(nowruz, calendar.ToDateTime(1403, 1, 1, 0, 0, 0, 0));
        Assert.Equal(29, calendar.GetDaysInMonth(1402, 12));
    }

    [Fact]
    public void HijriConverterConvertsBothWays()
    {
        VersionNumber ramadan = HijriConverter.ToHijriDate(new DateTime(2024, 3, 11));
        Assert.Equal(new[] { 1445, 9, 1 }, new[] { ramadan.GetYear(), ramadan.GetMonth(), ramadan.GetDay() });
        Assert.Equal(new DateTime(2024, 3, 11), HijriConverter.ToGregorianDate(new VersionNumber(1445, 9, 1)));
    }
}

public class PlatformTests
{
    [Fact]
    public void GradientDrawerFillsFromStartToEndColour()
    {
        using (var bitmap = new Bitmap(100, 10))
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Assert.True(GradientDrawer.FillGradient(graphics, new Rectangle(0, 0, 100, 10), Color.Red, Color.Blue, GradientMode.Horizontal));
            }
            Color left = bitmap.GetPixel(0, 5), right = bitmap.GetPixel(99, 5);
            Assert.True(left.R > 240 && left.B < 15, "left edge " + left);
            Assert.True(right.B > 240 && right.R < 15, "right edge " + right);
        }
    }

    [Fact]
    public void SingleInstanceGuardRefusesAHeldName()
    {
        string name = "IXNENIX.Tests." + Guid.NewGuid();
        Assert.False(SingleInstanceGuard.IsAlreadyRunning(name));
        Assert.True(SingleInstanceGuard.IsAlreadyRunning(name));
    }

    public class BrushHolder
    {
        public SolidBrush Brush { get; set; }
    }

    [Fact]
    public void BrushTweenMovesTowardItsStartColour()
    {
        var holder = new BrushHolder { Brush = new SolidBrush(Color.Black) };
        var tween = new BrushTween(holder, "Brush", TimeSpan.FromSeconds(10));
        tween.SetTargetValue(new SolidBrush(Color.White));
        tween.Start();
        System.Threading.Thread.Sleep(300);
        tween.Update();
        Color color = holder.Brush.Color;
        Assert.True(color.R > 0 && color.R < 255 && color.R == color.G && color.G == color.B, color.ToString());
        Assert.False(tween.IsFinished());
        tween.Complete();
        Assert.True(tween.IsFinished());
    }

    [Fact]
    public void FramedBitmapsCarryTheirWholeFrameInTheFrameColour()
    {
        using (var bitmap = new Bitmap(20, 10))
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                GraphicsExtensions.DrawFilledBorder(graphics, Color.Red, Color.White, new Rectangle(0, 0, 20, 10), 255);
            }
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.Red.ToArgb() }, new[] { bitmap.GetPixel(19, 5).ToArgb(), bitmap.GetPixel(10, 9).ToArgb() });
        }
        using (Bitmap split = GraphicsExtensions.CreateHalfSplitBitmap(new Rectangle(0, 0, 20, 10), Color.White, Color.White, Color.Red, new Size(4, 4)))
        {
            Assert.Equal(Color.Red.ToArgb(), split.GetPixel(10, 0).ToArgb());
        }
    }
}
