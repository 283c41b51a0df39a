using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Olympus.OIMA.RyeNET;
using Xunit;
using static Station;

public class FormTests
{
    /// <summary>
    /// Passes when actual lies in the inclusive range expected ± tolerance; for example, expected
    /// 200 with the default 4 accepts 196 to 204. Pixel checks use it because processed and decoded
    /// colours need not match exactly.
    /// </summary>
    private static void Near(int expected, int actual, int tolerance = 4)
    {
        Assert.InRange(actual, expected - tolerance, expected + tolerance);
    }

    [Fact]
    public void StartListsTheCameraAndSizesTheStack()
    {
        // One grey picture means one camera, which start-up lists as "1" and selects.
        using (Station station = new Station(Gray(90)))
        {
            Assert.Equal(new object[] { "1" }, station.Get<ListBox>("CameraList").Items.Cast<object>());
            Assert.Equal(0, station.Get<ListBox>("CameraList").SelectedIndex);
            Assert.True(station.Get<GroupBox>("cameraGroup").Visible);
            Assert.True(station.Get<TrackBar>("ResolutionTrackBar").Enabled);
            // The frame buffer is allocated to the box's Maximum, not to its current value.
            Assert.Equal((int)station.Get<NumericUpDown>("FrameCountBox").Maximum, station.Get<Bitmap[]>("FrameBuffer").Length);
        }
        // With no pictures the harness clears WEBCAM_PICTURE, so start-up finds no camera.
        using (Station station = new Station())
        {
            Assert.Empty(station.Get<ListBox>("CameraList").Items);
            // Reset runs the start-up again and finds the camera that has come since.
            Picture(Path.Combine(station.Folder, "camera", "0.png"), 8, 8, Gray(90));
            // The picture is written before the variable is set, so Reset finds a folder that
            // already holds a picture.
            Environment.SetEnvironmentVariable("WEBCAM_PICTURE", Path.Combine(station.Folder, "camera"));
            station.Get<Button>("ResetButton").PerformClick();
            Assert.Single(station.Get<ListBox>("CameraList").Items);
        }
    }

    [Fact]
    public void StartWithoutACameraPowerCyclesItThroughTheRelay()
    {
        // The console writer is kept so the finally block can put it back even if start-up throws.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // One relay module is configured; with no camera, start-up switches it and reports each
        // switch on the console.
        Environment.SetEnvironmentVariable("WEBCAM_RELAY_MODULES", "1");
        Console.SetOut(output);
        try
        {
            new Station().Dispose();
        }
        finally
        {
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("WEBCAM_RELAY_MODULES", null);
        }
        // Only lines starting with "relay" count, and only the last word of each; the order closed
        // then open is part of the check.
        Assert.Equal(new[] { "closed", "open" }, output.ToString().Split('\n').Where(l => l.StartsWith("relay")).Select(l => l.Split(' ').Last()));
    }

    [Fact]
    public void CaptureEndsInThePreviewAndTheEncodedPicture()
    {
        // Red and blue differ, so the checks below would catch swapped channels.
        using (Station station = new Station(Color.FromArgb(200, 120, 40)))
        {
            station.Check("SaveJpegCheckBox");
            station.Capture();
            Assert.NotNull(station.Get<PictureBox>("PreviewBox").Image);
            Assert.Equal("-1065948298", station.Get<ToolStripStatusLabel>("StatusDetailLabel").Text);
            using (Bitmap picture = station.LastPicture)
            {
                // The picture keeps the camera's 64x48 size; (32,24) is its centre.
                Assert.Equal(new Size(64, 48), picture.Size);
                Near(200, picture.GetPixel(32, 24).R);
                Near(40, picture.GetPixel(32, 24).B);
            }
            // A camera holding two pictures misses one capture: the recovered attempt saves the
            // older picture and the next attempt a new one, whose encoding replaces the first.
            byte[][] encoded = { station.Get<byte[]>("lastJpegBytes"), station.Get<byte[]>("lastEncodedBytes") };
            // Capturing straight through the controller, outside the form, leaves the camera
            // holding an extra picture.
            CRyeNET camera = station.Get<CRyeNET>("CameraController");
            camera.Capture(0, false);
            string pictures = Environment.GetEnvironmentVariable("WEBCAM_PICTURE");
            // With the variable cleared, the next camera command fails; the handler restores the
            // variable after that first command completes, so the recovery attempt that follows
            // succeeds.
            Environment.SetEnvironmentVariable("WEBCAM_PICTURE", null);
            camera.CommandDoneEvent += (command, e) => Environment.SetEnvironmentVariable("WEBCAM_PICTURE", pictures);
            station.Capture();
            // Only lengths are compared. Every picture here is the same flat colour, so the
            // replacing encodings match the first ones in length.
            Assert.Equal(encoded[0].Length, station.Get<byte[]>("lastJpegBytes").Length);
            Assert.Equal(encoded[1].Length, station.Get<byte[]>("lastEncodedBytes").Length);
        }
    }

    [Fact]
    public void BrightnessLimitsSwitchTheExposureWithHysteresis()
    {
        // Brightness runs 20, 60, 150, 60. The first value, 20, is at or below 40, so the long
        // exposure starts; 60 is between 40 and 80 and changes nothing; 150 passes 80 and ends it;
        // the last 60 leaves it off.
        using (Station station = new Station(Gray(20), Gray(60), Gray(150), Gray(60)))
        {
            // Both boxes are needed for the capture to switch the exposure mode.
            station.Check("AutoExposureCheckBox", "SyncExposureCheckBox");
            TrackBar mode = station.Get<TrackBar>("ExposureModeTrackBar");
            int[] modes = new int[4];
            bool[] running = new bool[4];
            for (int i = 0; i < 4; i++)
            {
                station.Capture();
                // Mode and long-exposure state are read after each capture, so each entry reflects
                // that capture's brightness.
                modes[i] = mode.Value;
                running[i] = station.Get<bool>("LongExposureOn");
            }
            // At or below 40 the long exposure starts; it lasts until the brightness passes 80.
            Assert.Equal(new[] { 0, 0, 1, 1 }, modes);
            Assert.Equal(new[] { true, true, false, false }, running);
        }
    }

    [Fact]
    public void AcceptedFramesAreStackedIntoTheirMean()
    {
        using (Station station = new Station(Gray(0), Gray(200), Gray(250)))
        {
            station.Check("StackFramesCheckBox");
            // With a count of 2, the first two frames (0 and 200) are stacked.
            station.Number("FrameCountBox", 2);
            station.Capture();
            station.Capture();
            // The mean of 0 and 200 is 100.
            Near(100, station.LastPicture.GetPixel(10, 10).G);
            // Above the threshold a frame is not accepted: it is saved as it is, not stacked.
            station.Check("ModeThresholdRadio");
            station.Capture();
            Near(250, station.LastPicture.GetPixel(10, 10).G);
        }
    }

    [Fact]
    public void TestShotSavesTheDarkFrameThatTheReferenceOptionSubtracts()
    {
        using (Station station = new Station(Gray(40), Gray(100)))
        {
            // Preset 1 is chosen before the test shot; the shot then leaves the resolution bar at
            // 3.
            station.Get<TrackBar>("PresetTrackBar").Value = 1;
            station.Get<Button>("TestShotButton").PerformClick();
            // The test shot shows exactly one message box.
            Assert.Equal(new[] { "-1065948408" }, station.Messages);
            Assert.Equal(3, station.Get<TrackBar>("ResolutionTrackBar").Value);
            // The dark frame is saved in the output folder under a name that includes "1".
            Assert.True(File.Exists(station.Folder + "-1065948185" + "1" + "-1065948170"));
            // The test-shot button is enabled again once the shot is done.
            Assert.True(station.Get<Button>("TestShotButton").Enabled);
            station.Check("StackFramesCheckBox", "ReferenceImageCheckBox");
            station.Number("FrameCountBox", 1);
            // The dark frame's 40 is below the mask threshold 128, so no area keeps the
            // unsubtracted source.
            station.Number("MaskThresholdBox", 128);
            station.Capture();
            // The single stacked frame of 100, minus the saved dark frame of 40, gives 60.
            Near(60, station.LastPicture.GetPixel(10, 10).G);
        }
    }

    [Fact]
    public void RotationZoomAndOutputSizeShapeThePicture()
    {
        // The camera picture is 64 wide and 48 high.
        using (Station station = new Station(64, 48, Gray(90)))
        {
            station.Check("RotateCheckBox");
            station.Number("RotationAngleBox", 90);
            station.Capture();
            // A quarter turn swaps the sides: 64x48 becomes 48x64.
            Assert.Equal(new Size(48, 64), station.LastPicture.Size);
            station.Get<TrackBar>("ResolutionTrackBar").Value = 5;
            station.Capture();
            // Resolution 5 gives 800x600, and the rotation keeps it upright as 600x800.
            Assert.Equal(new Size(600, 800), station.LastPicture.Size);
            station.Get<CheckBox>("RotateCheckBox").Checked = false;
            station.Get<TrackBar>("ResolutionTrackBar").Value = 6;
            station.Check("ZoomEnabledCheckBox");
            station.Number("ZoomAngleBox", 5);
            station.Capture();
            // With rotation off, resolution 6 and a 5° zoom, the 64x48 picture comes out as 57x43.
            Assert.Equal(new Size(57, 43), station.LastPicture.Size);
            // The fixed 1920x1080 crop doesn't fit this picture: the attempt ends at its step.
            station.Get<TrackBar>("ResolutionTrackBar").Value = 0;
            station.Capture();
            Assert.Equal("-1065948374-1065948139", station.Get<ToolStripStatusLabel>("StatusDetailLabel").Text);
        }
    }

    [Fact]
    public void OverlaysAndTheCaptionAreDrawnOntoThePicture()
    {
        // A black 200x100 picture makes a red overlay and a bright caption easy to tell apart.
        using (Station station = new Station(200, 100, Color.Black))
        {
            string overlay = Path.Combine(station.Folder, "overlay.png");
            Picture(overlay, 10, 10, Color.Red);
            // The date prefix gives the caption text even though no other caption is set.
            station.Check("FirstOverlayCheck", "FirstOverlayResize", "PrefixDateCheckBox");
            station.Get<TextBox>("FirstOverlayPath").Text = overlay;
            // Scale 40 at (20,5) covers x 20–59 and y 5–44: (25,10) and (55,40) lie inside it,
            // while (5,10) lies left of it and stays black.
            station.Number("FirstOverlayScale", 40);
            station.Number("FirstOverlayX", 20);
            station.Number("FirstOverlayY", 5);
            station.Capture();
            using (Bitmap picture = station.LastPicture)
            {
                // Resized to 40 wide, the square overlay is 40 high as well.
                Near(255, picture.GetPixel(25, 10).R, 40);
                Near(255, picture.GetPixel(55, 40).R, 40);
                Near(0, picture.GetPixel(5, 10).R, 40);
                // The caption counts as drawn when more than 20 pixels in rows 80–99 have green
                // above 100.
                Assert.True(Enumerable.Range(0, 200 * 20).Count(i => picture.GetPixel(i % 200, 80 + i / 200).G > 100) > 20);
            }
        }
    }

    [Fact]
    public void ProcessingChangesBrightnessSaturationLightnessAndSharpness()
    {
        using (Station station = new Station(Gray(1)))
        {
            // The lambda builds an 8x8 picture whose columns 0–3 are left and 4–7 are right, runs
            // it through ProcessImage, and returns the pixels on either side of the boundary:
            // (3,4) and (4,4).
            Func<Color, Color, Color[]> process = (left, right) =>
            {
                Bitmap picture = new Bitmap(8, 8);
                using (Graphics graphics = Graphics.FromImage(picture))
                {
                    graphics.Clear(left);
                    graphics.FillRectangle(new SolidBrush(right), 4, 0, 4, 8);
                }
                Bitmap result = (Bitmap)station.Call("ProcessImage", picture);
                return new[] { result.GetPixel(3, 4), result.GetPixel(4, 4) };
            };
            // Exposure −10 darkens grey 200 to about 140.
            station.Get<TrackBar>("exposureTrackBar").Value = -10;
            Near(140, process(Gray(200), Gray(200))[0].G);
            station.Get<TrackBar>("exposureTrackBar").Value = 0;
            // Saturation −255 turns pure red into a grey of about 79.
            station.Get<TrackBar>("saturationTrackBar").Value = -255;
            Color grey = process(Color.Red, Color.Red)[0];
            Near(79, grey.R);
            Near(79, grey.G);
            // Each setting is put back to 0 before the next check, so each result shows the effect
            // of one setting alone.
            station.Get<TrackBar>("saturationTrackBar").Value = 0;
            station.Get<TrackBar>("lightnessTrackBar").Value = 10;
            // Lightness 10 raises grey 100 to about 177.
            Near(177, process(Gray(100), Gray(100))[0].G);
            station.Get<TrackBar>("lightnessTrackBar").Value = 0;
            // Above 10 the edge steepens, by the kernel or, when chosen, by the unsharp mask.
            station.Get<TrackBar>("sharpenTrackBar").Value = 20;
            // A 50/200 step becomes about 12/237 with the kernel.
            Color[] edge = process(Gray(50), Gray(200));
            Near(12, edge[0].G);
            Near(237, edge[1].G);
            station.Check("sharpenCheckBox");
            // With the unsharp mask chosen, the same step spreads further, to about 0/251.
            edge = process(Gray(50), Gray(200));
            Near(0, edge[0].G);
            Near(251, edge[1].G);
        }
    }

    [Fact]
    public void TheCaptionTakesTheIncludeFileOnlyWhenItExists()
    {
        using (Station station = new Station(Gray(1)))
        {
            station.Check("IncludeFileCheck");
            station.Get<TextBox>("IncludeFilePath").Text = Path.Combine(station.Folder, "caption.txt");
            Func<int> bright = () =>
            {
                // DrawCaption is run on a blank 200x60 bitmap, and the lambda counts the pixels
                // whose green is above 128.
                Bitmap caption = (Bitmap)station.Call("DrawCaption", new Bitmap(200, 60));
                return Enumerable.Range(0, 200 * 60).Count(i => caption.GetPixel(i % 200, i / 200).G > 128);
            };
            // The include file does not exist yet, so nothing is drawn.
            Assert.Equal(0, bright());
            File.WriteAllText(station.Get<TextBox>("IncludeFilePath").Text, "WWW");
            Assert.True(bright() > 10);
        }
    }

    [Fact]
    public void WithoutAPictureFiveAttemptsFailAndTheWindowStops()
    {
        // No pictures means no camera, so every capture attempt fails.
        using (Station station = new Station())
        {
            int recoveries = 0;
            // Each completed SetExposureProp command counts as one recovery attempt.
            station.Get<CRyeNET>("CameraController").CommandDoneEvent += (command, e) => recoveries += (string)command == "SetExposureProp" ? 1 : 0;
            station.Get<Button>("StartButton").PerformClick();
            Assert.True(station.Get<Timer>("timer1").Enabled);
            Assert.False(station.Get<MenuStrip>("MainMenu").Enabled);
            // Pause stops the timer and a second click restarts it.
            station.Get<Button>("PauseButton").PerformClick();
            Assert.False(station.Get<Timer>("timer1").Enabled);
            station.Get<Button>("PauseButton").PerformClick();
            Assert.True(station.Get<Timer>("timer1").Enabled);
            // This capture fails five times and then stops the window. The timer and Pause are
            // disabled, Reset is shown, the menu is usable again, and the camera controls are
            // disabled.
            station.Capture();
            Assert.Equal(5, recoveries);
            Assert.False(station.Get<Timer>("timer1").Enabled);
            Assert.False(station.Get<Button>("PauseButton").Enabled);
            Assert.True(station.Get<Button>("ResetButton").Visible);
            Assert.True(station.Get<MenuStrip>("MainMenu").Enabled);
            Assert.False(station.Get<TrackBar>("ApertureTrackBar").Enabled);
            Assert.Equal("-1065947142", station.Get<Label>("StatusLabel").Text);
        }
    }

    [Fact]
    public void UnlicensedWebAndFtpFetchesEndWithoutText()
    {
        using (Station station = new Station(Gray(1)))
        {
            station.Check("WebTemperatureCheckBox");
            // The click handler is called directly, as a user's click would call it, with the web
            // temperature option on.
            Raise(station.Get<Button>("button5"), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "An error occurred with Decode" }, station.Messages);
            // The FTP fetch, called with true, returns an empty string rather than throwing.
            Assert.Equal(string.Empty, station.Call("FetchWeatherFromFtp", true));
        }
    }

    [Fact]
    public void AFailedReportShowsItsErrorAndEmptiesTheCache()
    {
        using (Station station = new Station(Gray(1)))
        {
            // A non-empty cache makes the check below show that the failure clears it.
            station.Set("cachedResult", "old");
            Raise(station.Get<Button>("button7"), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "-1065949803" }, station.Messages);
            Assert.Equal(string.Empty, station.Get<string>("cachedResult"));
            // cacheTime is set about 61 minutes in the past, within ±0.1 minute.
            Assert.InRange((DateTime.Now - station.Get<DateTime>("cacheTime")).TotalMinutes, 60.9, 61.1);
        }
    }

    [Fact]
    public void CachedWeatherIsReusedWithinTheChosenInterval()
    {
        using (Station station = new Station(Gray(1)))
        {
            station.Set("cachedResult", "cached");
            // A 3-minute-old cache is within the default interval for all three fetches.
            station.Set("cacheTime", DateTime.Now.AddMinutes(-3));
            Assert.Equal("cached", station.Call("FetchWeatherHtml", false));
            Assert.Equal("cached", station.Call("FetchWeatherFromFtp", false));
            Assert.Equal("cached", station.Call("FetchWeatherReport", false));
            // "1 minute" makes the web and FTP texts fetch afresh; the report reads it as 5.
            station.Check("OneMinuteRadio");
            Assert.Equal("cached", station.Call("FetchWeatherReport", false));
            // The FTP fetch comes back empty without a message box, while the web fetch at 317
            // shows one.
            Assert.Equal(string.Empty, station.Call("FetchWeatherFromFtp", false));
            Assert.Empty(station.Messages);
            Assert.Equal(string.Empty, station.Call("FetchWeatherHtml", false));
            Assert.Single(station.Messages);
        }
    }

    [Fact]
    public void ReadingsComeFromTheSensorOnTheSerialPort()
    {
        // The stub sensor gets two primary and two secondary readings as arguments.
        string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "sensor.py");
        Process sensor = Process.Start(new ProcessStartInfo("python3", script + " 21.5 19.0 12.0 8.5") { UseShellExecute = false, RedirectStandardOutput = true });
        try
        {
            using (Station station = new Station(Gray(1)))
            {
                // The stub's first output line is the port name the station should open.
                station.Get<TextBox>("SensorPortBox").Text = sensor.StandardOutput.ReadLine();
                Assert.Equal(new[] { "21.5", "19.0" }, station.Call("ReadPrimaryReadings"));
                Assert.Equal(new[] { "12.0", "8.5" }, station.Call("ReadSecondaryReadings"));
            }
        }
        finally
        {
            // The stub is killed in finally, so it does not outlive a failed assertion.
            sensor.Kill();
        }
    }

    [Fact]
    public void CameraTrackbarsReachTheCamera()
    {
        using (Station station = new Station(Gray(1)))
        {
            // Mode 0 makes the shutter seconds box set the exposure time.
            station.Get<TrackBar>("ExposureModeTrackBar").Value = 0;
            station.Number("ShutterSecondsBox", 2.5m);
            station.Get<TrackBar>("ApertureTrackBar").Value = 40;
            // The values are sent on mouse-up, not when the bar's value changes.
            Raise(station.Get<TrackBar>("ApertureTrackBar"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // The lambda reads the exposure property the controller last received, from its
            // private field.
            Func<RyeExposureProperty> sent = () => (RyeExposureProperty)typeof(CRyeNET).GetField("exposure", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(station.Get<CRyeNET>("CameraController"));
            Assert.Equal(40, sent().aperture_number_numerator);
            // 2.5 seconds is sent as 2,500,000, that is, in microseconds.
            Assert.Equal(2500000, sent().exposure_time);
            // The status shows the name of the last camera command.
            Assert.Equal("SetExposureProp", station.Get<ToolStripStatusLabel>("StatusDetailLabel").Text);
            station.Get<TrackBar>("BrightnessTrackBar").Value = 70;
            Raise(station.Get<TrackBar>("BrightnessTrackBar"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(70, sent().brightness);
        }
    }

    [Fact]
    public void LinksAndHelpStartTheirProgramWithTheirAddress()
    {
        string programs = Path.Combine(Path.GetTempPath(), "programs" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(programs);
        foreach (string name in new[] { "-1065972621", "-1065948246" })
        {
            // Each script appends its own path and first argument to the "started" file.
            File.WriteAllText(Path.Combine(programs, name), "#!/bin/sh\necho \"$0 $1\" >> " + programs + "/started\n");
            Process.Start("chmod", "+x " + Path.Combine(programs, name)).WaitForExit();
        }
        string path = Environment.GetEnvironmentVariable("PATH");
        // The folder is put first on PATH, so these scripts are found before any real program.
        Environment.SetEnvironmentVariable("PATH", programs + ":" + path);
        try
        {
            using (Station station = new Station(Gray(1)))
            {
                foreach (LinkLabel link in new[] { station.Get<LinkLabel>("linkLabel1"), station.Get<LinkLabel>("linkLabel2") })
                {
                    Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                }
                station.Call("OpenHelpPage");
            }
            // The scripts run on their own, so the test waits for them to write before reading the
            // file.
            System.Threading.Thread.Sleep(500);
            // The two links and the help page give three starts. Lines are cut to the file name
            // and sorted ordinally, so the order in which the scripts ran does not matter.
            Assert.Equal(new[] { "-1065948246 -1065948229", "-1065972621 -1065948517", "-1065972621 -1065948852" }, File.ReadAllLines(programs + "/started").Select(l => Path.GetFileName(l)).OrderBy(l => l, StringComparer.Ordinal));
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
            // The recursive delete removes the scripts and the "started" file along with the
            // folder.
            Directory.Delete(programs, true);
        }
    }
}
