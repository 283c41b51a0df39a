using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Olympus.OIMA.RyeNET;

public sealed partial class CameraCaptureForm : Form
{
    /// <summary>
    /// Asks wininet whether this computer is online; both calls must agree.
    /// </summary>
    private void Check_Internet()
    {
        int flags;
        isConnected = InternetAttemptConnect(0) == 0 && InternetGetConnectedState(out flags, 0);
    }

    /// <summary>
    /// The start-up sequence, also run by Reset: connect, list and set up the camera, size the
    /// stacking buffer for the largest frame count, and close the splash.
    /// </summary>
    private void StartUp()
    {
        CameraController.CurrentCamera = 0;
        _ = CameraController.ConnectCamera;
        InitializeCamera();
        ApplyCameraSettings();
        FrameBuffer = new Bitmap[(int)FrameCountBox.Maximum];
        FrameCount = 0;
        FrameBufferFull = false;
        splash.Close();
    }

    private void InitializeCamera()
    {
        CameraList.Items.Clear();
        for (int i = 0; i < CameraController.CameraCount; i++)
        {
            CameraList.Items.Add((i + 1).ToString());
        }
        if (CameraList.Items.Count > 0)
        {
            CameraList.SelectedIndex = 0;
            cameraGroup.Visible = true;
        }
    }

    /// <summary>
    /// Sends the camera trackbars to the selected camera. Exposure mode 0 is the long manual
    /// exposure of ShutterSecondsBox seconds, 1 the program mode, as CaptureAndSaveImages sets
    /// them; the aperture trackbar holds tenths of an f-number.
    /// </summary>
    private void ApplyCameraSettings()
    {
        RyeExposureProperty exposure = new RyeExposureProperty();
        if (ExposureModeTrackBar.Value == 0)
        {
            exposure.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947889));
            exposure.exposure_time = Convert.ToInt32(Convert.ToDouble(ShutterSecondsBox.Value) * 1000000.0);
        }
        else
        {
            exposure.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947807));
        }
        exposure.aperture_number_numerator = ApertureTrackBar.Value;
        exposure.aperture_number_denominator = 10;
        exposure.brightness = BrightnessTrackBar.Value;
        CameraController.SetExposureProp(CameraList.SelectedIndex, ref exposure);
    }

    private void CommandDoneEventHandler(object sender, EventArgs e)
    {
        StatusDetailLabel.Text = Convert.ToString(sender);
    }

    private void BrightnessTrackBar_MouseUp(object sender, MouseEventArgs e)
    {
        ApplyCameraSettings();
    }

    private void CameraTrackBar_MouseUp(object sender, MouseEventArgs e)
    {
        ApplyCameraSettings();
    }

    /// <summary>
    /// Mean red, green and blue, the lowest and highest brightness, and at index 5 the mean
    /// brightness, all 0..255. Brightness uses the grey weights of the mask filters.
    /// </summary>
    private double[] GetImageStatistics(Bitmap image)
    {
        byte[] pixels = ReadPixels(image);
        double red = 0, green = 0, blue = 0, min = 255, max = 0;
        for (int i = 0; i < pixels.Length; i += 3)
        {
            double brightness = 0.2125 * pixels[i + 2] + 0.7154 * pixels[i + 1] + 0.0721 * pixels[i];
            blue += pixels[i];
            green += pixels[i + 1];
            red += pixels[i + 2];
            min = Math.Min(min, brightness);
            max = Math.Max(max, brightness);
        }
        double count = pixels.Length / 3;
        return new double[] { red / count, green / count, blue / count, min, max, (0.2125 * red + 0.7154 * green + 0.0721 * blue) / count };
    }

    /// <summary>
    /// The pixel mean of the first count frames, which must share one size.
    /// </summary>
    private Bitmap StackFrames(Bitmap[] frames, int count)
    {
        int[] sums = null;
        for (int f = 0; f < count; f++)
        {
            byte[] pixels = ReadPixels(frames[f]);
            sums = sums ?? new int[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                sums[i] += pixels[i];
            }
        }
        byte[] mean = new byte[sums.Length];
        for (int i = 0; i < sums.Length; i++)
        {
            mean[i] = (byte)(sums[i] / count);
        }
        Bitmap result = new Bitmap(frames[0].Width, frames[0].Height, PixelFormat.Format24bppRgb);
        BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
        for (int y = 0; y < result.Height; y++)
        {
            Marshal.Copy(mean, y * result.Width * 3, data.Scan0 + y * data.Stride, result.Width * 3);
        }
        result.UnlockBits(data);
        return result;
    }

    /// <summary>
    /// The image's pixels as rows of B,G,R bytes without stride padding.
    /// </summary>
    private static byte[] ReadPixels(Bitmap image)
    {
        BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
        byte[] pixels = new byte[image.Width * image.Height * 3];
        for (int y = 0; y < image.Height; y++)
        {
            Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * image.Width * 3, image.Width * 3);
        }
        image.UnlockBits(data);
        return pixels;
    }

    private string[] ReadPrimaryReadings()
    {
        return ReadSensor("1");
    }

    private string[] ReadSecondaryReadings()
    {
        return ReadSensor("2");
    }

    /// <summary>
    /// Asks the temperature sensor on the serial port named in SensorPortBox for one pair of
    /// readings: it answers a request line "1" or "2" with a line "first,second".
    /// </summary>
    private string[] ReadSensor(string pair)
    {
        if (!serialPort1.IsOpen)
        {
            serialPort1.PortName = SensorPortBox.Text;
            serialPort1.Open();
        }
        serialPort1.DiscardInBuffer();
        serialPort1.WriteLine(pair);
        string[] readings = serialPort1.ReadLine().Trim().Split(',');
        return new string[] { readings[0], readings[1] };
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        CaptureAndSaveImages();
    }

    /// <summary>
    /// Starts or stops the capture timer. The stopped state is the one CaptureAndSaveImages sets
    /// after its last failed attempt.
    /// </summary>
    private void StartButton_Click(object sender, EventArgs e)
    {
        bool start = !PauseButton.Enabled;
        timer1.Enabled = start;
        StartButton.Text = start ? "Stop" : "Start";
        PauseButton.Enabled = start;
        ApertureTrackBar.Enabled = start;
        BrightnessTrackBar.Enabled = start;
        ExposureModeTrackBar.Enabled = start;
        MainMenu.Enabled = !start;
        ResetButton.Visible = !start;
    }

    private void PauseButton_Click(object sender, EventArgs e)
    {
        timer1.Enabled = !timer1.Enabled;
    }

    private void ResetButton_Click(object sender, EventArgs e)
    {
        StartUp();
    }

    private void toolStripMenuItem1_Click(object sender, EventArgs e)
    {
        OpenHelpPage();
    }

    private void TestShotButton_Click(object sender, EventArgs e)
    {
        TakeTestShot();
    }
}
