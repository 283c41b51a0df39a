using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using AForge.Imaging.Filters;
using Xunit;
using static Station;
using Sun = SunTimesCalculator;

public class LibraryTests
{
    static Color C(int r, int g, int b) => Color.FromArgb(r, g, b);

    static Bitmap Make(Func<int, int, Color> pixel)
    {
        var b = new Bitmap(7, 7, PixelFormat.Format24bppRgb);
        for (int y = 0; y < 7; y++)
            for (int x = 0; x < 7; x++)
                b.SetPixel(x, y, pixel(x, y));
        return b;
    }

    static int Grey(Bitmap b, int x, int y) => b.GetPixel(x, y).R;

    static void Same(Color expected, Bitmap b, int x, int y) => Assert.Equal(expected.ToArgb(), b.GetPixel(x, y).ToArgb());

    // Local time (the calculator's clock) minus a UTC time in hours, in minutes, wrapped to a day.
    static double Off(DateTime local, double utcHours)
    {
        double offset = TimeZone.CurrentTimeZone.GetUtcOffset(local.Date).TotalHours;
        return ((local.TimeOfDay.TotalMinutes - (utcHours + offset) * 60) % 1440 + 2160) % 1440 - 720;
    }

    static (bool rises, bool sets, DateTime rise, DateTime set) Times(Sun.Latitude lat, Sun.Longitude lon)
    {
        DateTime rise = default, set = default;
        bool rises = false, sets = false;
        Sun.GetInstance().CalculateSunTimes(lat, lon, new DateTime(2024, 6, 21), ref rise, ref set, ref rises, ref sets);
        return (rises, sets, rise, set);
    }

    [Fact]
    public void SunTimesMatchKnownPlacesAndPolarDay()
    {
        var capeTown = Times(new Sun.Latitude(33, 55, 0, Sun.LatitudeHemisphere.South), new Sun.Longitude(18, 25, 0, Sun.LongitudeHemisphere.East));
        Assert.True(capeTown.rises && capeTown.sets);
        Assert.InRange(Off(capeTown.rise, 5 + 51 / 60.0), -5, 5);
        Assert.InRange(Off(capeTown.set, 15 + 45 / 60.0), -5, 5);

        var lisbon = Times(new Sun.Latitude(38, 43, 0, Sun.LatitudeHemisphere.North), new Sun.Longitude(9, 8, 0, Sun.LongitudeHemisphere.West));
        Assert.True(lisbon.rises && lisbon.sets);
        Assert.InRange(Off(lisbon.rise, 5 + 12 / 60.0), -5, 5);
        Assert.InRange(Off(lisbon.set, 20 + 5 / 60.0), -5, 5);

        var tromso = Times(new Sun.Latitude(69, 39, 0, Sun.LatitudeHemisphere.North), new Sun.Longitude(18, 57, 0, Sun.LongitudeHemisphere.East));
        Assert.True(tromso.rises);
        Assert.False(tromso.sets);

        // A set in the day's last half minute rounds to 23:59: at the equator, minute by minute of
        // longitude, the set passes through every moment of the day.
        var sets = Enumerable.Range(0, 360 * 60).Select(m => Times(new Sun.Latitude(0, 0, 0, Sun.LatitudeHemisphere.North), new Sun.Longitude(m / 60, m % 60, 0, Sun.LongitudeHemisphere.East)).set);
        Assert.Contains(sets, set => set.Hour == 23 && set.Minute == 59);

        // In a half-hour zone the times keep the half hour.
        string zone = Environment.GetEnvironmentVariable("TZ");
        try
        {
            LocalZone("Asia/Kolkata");
            var delhi = Times(new Sun.Latitude(28, 37, 0, Sun.LatitudeHemisphere.North), new Sun.Longitude(77, 13, 0, Sun.LongitudeHemisphere.East));
            Assert.Equal(5.5, TimeZone.CurrentTimeZone.GetUtcOffset(delhi.rise).TotalHours);
            Assert.InRange(Off(delhi.rise, -7 / 60.0), -5, 5);
            Assert.InRange(Off(delhi.set, 13 + 52 / 60.0), -5, 5);
        }
        finally
        {
            LocalZone(zone);
        }
    }

    // Mono keeps TimeZone.CurrentTimeZone past ClearCachedData, so its cache is emptied as well.
    static void LocalZone(string zone)
    {
        Environment.SetEnvironmentVariable("TZ", zone);
        TimeZoneInfo.ClearCachedData();
        typeof(TimeZone).GetField("currentTimeZone", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    [Fact]
    public void CoordinatesInterpolateBetweenRowsAndWrapToTheFirst()
    {
        string path = Path.GetTempFileName();
        // The last row is a placeholder: it becomes day 367 with the first row's values.
        File.WriteAllLines(path, new[] { "001,5000,0010", "101,5201,0110", "301,5400,0200", "365,0000,0000" });
        try
        {
            // Day 76 is 3/4 of the way: 50 + 0.75 * 2°01' = 51°30.75' and 0°10' + 0.75 * 1° = 0°55'.
            var p = new CoordinateTable().GetCoordinates(76, path);
            Assert.Equal(new[] { 51.0, 31, 0, 55 }, new[] { p.FirstDegrees, p.FirstMinutes, p.SecondDegrees, p.SecondMinutes });
            // Day 334 is halfway from day 301 (54°00', 2°00') to day 367 (50°00', 0°10'): 52°00', 1°05'.
            p = new CoordinateTable().GetCoordinates(334, path);
            Assert.Equal(new[] { 52.0, 0, 1, 5 }, new[] { p.FirstDegrees, p.FirstMinutes, p.SecondDegrees, p.SecondMinutes });
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ImageFiltersTakeTheMedianOnlyWhereMeant()
    {
        // A bright speck at (1,1) and, in its dilated 3x3 area, the dark (2,1) become the median
        // 50; the dark speck at (5,5) does not stand out and is kept.
        var specks = Make((x, y) => y == 1 && x == 1 ? Gray(200) : y == 1 && x == 2 || x == 5 && y == 5 ? Gray(0) : Gray(50));
        var cleaned = ImageTools.RemoveHotPixels(specks, 30);
        Assert.Equal(new[] { 50, 50, 0 }, new[] { Grey(cleaned, 1, 1), Grey(cleaned, 2, 1), Grey(cleaned, 5, 5) });

        // Bright specks at (1,1) and (5,5); only the left half is masked, so only (1,1) is smoothed.
        var twoSpecks = Make((x, y) => x == y && (x == 1 || x == 5) ? Gray(200) : Gray(50));
        var mask = new Grayscale(0.2125, 0.7154, 0.0721).Apply(Make((x, y) => Gray(x < 4 ? 255 : 0)));
        var masked = ImageTools.SmoothWithinMask(twoSpecks, mask);
        Assert.Equal(new[] { 50, 200 }, new[] { Grey(masked, 1, 1), Grey(masked, 5, 5) });

        // The reference is 30 except a pixel at the threshold at (1,1). Its dilated 3x3 area keeps
        // the smoothed source (100); elsewhere 30 is subtracted from the source.
        var source = Make((x, y) => x == y && (x == 1 || x == 5) ? Gray(200) : Gray(100));
        var reference = Make((x, y) => Gray(x == 1 && y == 1 ? 128 : 30));
        var result = ImageTools.SubtractReference(source, reference, 128, out _);
        Assert.Equal(new[] { 100, 100, 170, 70 }, new[] { Grey(result, 1, 1), Grey(result, 2, 2), Grey(result, 5, 5), Grey(result, 3, 3) });
    }

    [Fact]
    public void SharpenKernelSteepensAStepAndKeepsTheBorder()
    {
        const double c = 1.5;
        var kernel = new ConvolutionKernel { Center = c, Top = -(c - 1) / 4, Left = -(c - 1) / 4, Right = -(c - 1) / 4, Bottom = -(c - 1) / 4, Divisor = 1 };
        var form = (CameraCaptureForm)FormatterServices.GetUninitializedObject(typeof(CameraCaptureForm));
        var image = form.ApplyConvolution(Make((x, y) => x < 4 ? C(40, 0, 120) : C(200, 250, 160)), kernel);

        // With dark d and bright b: flat area 1.5d - 4 * 0.125d = d, dark side of the step
        // 1.125d - 0.125b (green -31 clamps to 0), bright side 1.125b - 0.125d (green 281 clamps to 255).
        Same(C(40, 0, 120), image, 1, 3);
        Same(C(20, 0, 115), image, 3, 3);
        Same(C(220, 255, 165), image, 4, 3);
        Same(C(40, 0, 120), image, 3, 0); // top and bottom rows are not processed
        Same(C(200, 250, 160), image, 4, 6);
    }

    [Fact]
    public void RotationSizesTheCanvasAndBitmapBytesRoundTrip()
    {
        var image = new Bitmap(1920, 1080);
        image.SetResolution(96, 96); // libgdiplus leaves 0, which the copied resolution rejects
        // 10°: 1080 sin 10 + 1920 cos 10 = 2078.37 wide, 1920 sin 10 + 1080 cos 10 = 1396.997 high.
        Assert.Equal(new Size(2078, 1396), CameraCaptureForm.RotateImageCentered(image, 10, true).Size);
        // 100° is handled as 10° with the sides swapped: the box of a quarter-turned image.
        Assert.Equal(new Size(1396, 2078), CameraCaptureForm.RotateImageAt(image, 0, 0, 100, true).Size);
        Assert.Equal(new Size(1920, 1080), CameraCaptureForm.RotateImageCentered(image, 10, false).Size);

        var small = new Bitmap(3, 2);
        small.SetPixel(1, 1, C(10, 20, 30));
        Same(C(10, 20, 30), CameraCaptureForm.BytesToBitmap(CameraCaptureForm.BitmapToBytes(small)), 1, 1);
    }
}
