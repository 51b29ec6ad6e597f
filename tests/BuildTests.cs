using System;
using System.Drawing;
using Xunit;

public class CalendarConversionTests
{
    [Fact]
    public void PersianCalendarConvertsBothWays()
    {
        PersianDate nowruz = PersianCalendar.FromDateTime(new DateTime(2024, 3, 20));
        Assert.Equal(new[] { 1403, 1, 1 }, new[] { nowruz.dja(), nowruz.djd(), nowruz.cjp() });

        PersianDate lastDay = PersianCalendar.FromDateTime(new DateTime(2024, 3, 19));
        Assert.Equal(new[] { 1402, 12, 29 }, new[] { lastDay.dja(), lastDay.djd(), lastDay.cjp() });

        Assert.Equal(new DateTime(2024, 3, 20), PersianCalendar.ToDateTime(new PersianDate(1403, 1, 1, 0, 0, 0)));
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
        Assert.Equal(new[] { 1445, 9, 1 }, new[] { ramadan.kn(), ramadan.km(), ramadan.kl() });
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
                Assert.True(GradientDrawer.FillGradient(graphics, new Rectangle(0, 0, 100, 10), Color.Red, Color.Blue, DrawOptions.Horizontal));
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
        tween.SetStartValue(new SolidBrush(Color.White));
        tween.Start();
        System.Threading.Thread.Sleep(300);
        tween.Update();
        Color color = holder.Brush.Color;
        Assert.True(color.R > 0 && color.R < 255 && color.R == color.G && color.G == color.B, color.ToString());
    }
}
