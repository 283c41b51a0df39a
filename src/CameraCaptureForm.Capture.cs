/*
 * Runs one capture cycle for the selected camera and turns the result into saved JPEG files. Each
 * call takes a shot through CameraController; when capture throws, it can cycle a relay and
 * re-initialise the camera before trying again. It then downloads and decodes the picture,
 * measures its brightness, optionally stacks it with earlier frames and picks the exposure mode
 * for the next shot. The image then passes through processing, resizing or cropping, rotation,
 * overlays and a caption before it is saved, and encoded bytes are kept in lastEncodedBytes and
 * lastJpegBytes. State carried between calls lives in form fields such as LongExposureOn,
 * FrameBuffer, FrameCount, FrameBufferFull, shutterSeconds and CaptureCounter. TakeTestShot stores
 * a single shot as ReferenceImage, and the static and private helpers convert, rotate, crop,
 * resize and encode bitmaps.
 */
using Olympus.OIMA.RyeNET;
using RelayHardware;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

public sealed partial class CameraCaptureForm : Form
{
    /// <summary>
    /// The loop below makes at most maxAttempts passes. A successful capture sets attempt to
    /// maxAttempts, so that pass is the last one even if a later stage throws. The step variable
    /// records the stage reached, so that the outer catch can report where a pass failed. If
    /// capture throws, the inner catch recovers and the same pass still continues to the download
    /// step.
    /// </summary>
    private void CaptureAndSaveImages()
    {
        // The number of capture tries per call. It is also shown as the denominator of the attempt
        // counter in the relay status text.
        const int maxAttempts = 5;
        Bitmap image;
        Bitmap finalImage;
        double[] statistics;
        double brightness;
        string step;
        // accepted decides whether this frame goes into the stacking buffer. It is recomputed on
        // every pass from the acceptance mode radios.
        bool accepted = false;
        int attempt = 0;
        // The quality is read once from QualityTrackBar when the call starts. These parameters are
        // used only for the two in-memory encodes further down, not for the file saves.
        EncoderParameter qualityParameter = new EncoderParameter(Encoder.Quality, QualityTrackBar.Value);
        ImageCodecInfo imageCodecInfo = ImageCodecInfo.GetImageEncoders()[1];
        EncoderParameters encoderParameters = new EncoderParameters(1);
        encoderParameters.Param[0] = qualityParameter;
        // Both streams are created once per call, outside the retry loop. Each save empties its
        // stream first, so a later attempt that reaches the save steps again replaces the bytes.
        MemoryStream encodedStream = new MemoryStream();
        MemoryStream jpegStream = new MemoryStream();
        // commandStep cycles from 1 up to RepeatCountUpDown.Value and then wraps. With a value of
        // 3, successive calls give 1, 2, 3, 1, 2 and so on.
        commandStep++;
        if (commandStep > Convert.ToInt32(RepeatCountUpDown.Value))
        {
            commandStep = 1;
        }
        // Trailing slashes and backslashes are trimmed, so "C:\out\" becomes "C:\out" and the
        // looked-up name parts can be appended directly.
        string path = OutputFolderTextBox.Text;
        char[] trimChars = new char[2] { '\\', '/' };
        string folder = path.TrimEnd(trimChars);
        // baseFolder always keeps the undated folder and receives the fixed-name files. folder may
        // switch to the dated subfolder and is used only for the timestamped save.
        string baseFolder = folder;
        step = ResourceStrings.LookupString(-1065947817);
        // The date folder name is the year, a looked-up separator, the month and the day. Values
        // below 10 get a looked-up prefix in front of them.
        if (DateFolderCheckBox.Checked)
        {
            int day = DateTime.Today.Day;
            string dayText = day.ToString();
            if (day < 10)
            {
                dayText = ResourceStrings.LookupString(-1065947857) + dayText;
            }
            int month = DateTime.Today.Month;
            string monthText = month.ToString();
            if (month < 10)
            {
                monthText = ResourceStrings.LookupString(-1065947857) + monthText;
            }
            string[] parts = new string[5]
            {
                DateTime.Today.Year.ToString(),
                ResourceStrings.LookupString(-1065947865),
                monthText,
                ResourceStrings.LookupString(-1065947865),
                dayText
            };
            string dateFolder = string.Concat(parts);
            string datedPath = Path.Combine(folder, dateFolder);
            folder = datedPath;
            // If the dated folder cannot be created, folder falls back to the trimmed base path,
            // so the timestamped file lands next to the fixed-name files and the capture itself is
            // not aborted.
            if (!Directory.Exists(datedPath))
            {
                try
                {
                    Directory.CreateDirectory(datedPath);
                }
                catch
                {
                    folder = path.TrimEnd(trimChars);
                }
            }
        }
        step = ResourceStrings.LookupString(-1065947841);
        // The same exposure property object is filled here before the capture and then again by
        // the brightness switch after it.
        RyeExposureProperty ryeExposureProperty = new RyeExposureProperty();
        int cameraIndex = CameraList.SelectedIndex;
        byte[] pictureData = null;
        // previewSize sizes the preview box image. size800 and size940 are used for
        // ResolutionTrackBar values 5 and 4, and saveSize is the target size for the optional
        // resized JPEG.
        Size previewSize = new Size(640, 480);
        Size size800 = new Size(800, 600);
        Size size940 = new Size(940, 705);
        Size saveSize = new Size(Convert.ToInt32(ResolutionWidthBox.Value), Convert.ToInt32(ResolutionHeightBox.Value));
        bool captured = false;
        step = ResourceStrings.LookupString(-1065947849);
        while (attempt < maxAttempts)
        {
            try
            {
                attempt++;
                try
                {
                    // LongExposureOn carries the exposure decision from the previous frame's
                    // brightness check into this capture. When auto exposure is off, it is cleared
                    // here.
                    if (LongExposureOn && AutoExposureCheckBox.Checked)
                    {
                        ryeExposureProperty.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947889));
                        ryeExposureProperty.aperture_number_numerator = 28;
                    }
                    else
                    {
                        LongExposureOn = false;
                        ryeExposureProperty.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947807));
                    }
                    // The camera is selected and its last picture is erased before the shot.
                    // Setting attempt to maxAttempts ends the loop after this pass, and captured
                    // tells the code after the loop that at least one shot succeeded.
                    CameraController.CurrentCamera = cameraIndex;
                    CameraController.EraseLast(cameraIndex);
                    CameraController.Capture(cameraIndex, false);
                    attempt = maxAttempts;
                    captured = true;
                    step = ResourceStrings.LookupString(-1065947883);
                }
                catch
                {
                    // The relay sequence runs only when at least one relay module is reported. It
                    // closes the relay, waits 5 seconds, opens it and waits 15 seconds, blocking
                    // the calling thread for 20 seconds in total. StatusLabel.Update repaints the
                    // label right away, because the sleeps stop normal painting.
                    if (ClassJsb283.GetNumberOfModules() >= 1)
                    {
                        string relayAddress = RelayNameTextBox.Text;
                        ClassJsb283.CloseRelay(relayAddress);
                        StatusLabel.ForeColor = Color.Red;
                        StatusLabel.Text = ResourceStrings.LookupString(-1065947667) + attempt.ToString() + ResourceStrings.LookupString(-1065947703) + maxAttempts.ToString();
                        StatusLabel.Update();
                        Thread.Sleep(5000);
                        ClassJsb283.OpenRelay(relayAddress);
                        StatusLabel.Text = ResourceStrings.LookupString(-1065947711) + attempt.ToString() + ResourceStrings.LookupString(-1065947703) + maxAttempts.ToString();
                        StatusLabel.Update();
                        Thread.Sleep(15000);
                        StatusLabel.Text = ResourceStrings.LookupString(-1065947730);
                        StatusLabel.Update();
                        StatusLabel.ForeColor = Color.Black;
                    }
                    // After any capture failure, with or without a relay, the controller is
                    // pointed at camera 0. The value read from ConnectCamera is discarded, and the
                    // camera is then initialised and given the form's settings again.
                    CameraController.CurrentCamera = 0;
                    _ = CameraController.ConnectCamera;
                    InitializeCamera();
                    ApplyCameraSettings();
                }
                step = ResourceStrings.LookupString(-1065947718);
                // CurrentPicture is set to PictureCount, and PictureSize is then read to size the
                // buffer that GetPicture fills.
                CameraController.CurrentPicture = CameraController.PictureCount;
                int pictureSize = CameraController.PictureSize;
                pictureData = new byte[pictureSize];
                CameraController.GetPicture(cameraIndex, pictureSize, pictureData);
                // The bytes are decoded twice, once for the working image and once for statistics.
                // Element 5 of the statistics is used as the brightness for acceptance, status
                // text and exposure switching.
                image = BytesToBitmap(pictureData);
                statistics = GetImageStatistics(BytesToBitmap(pictureData));
                brightness = statistics[5];
                // In Always mode every frame is accepted. In exposure mode a frame is accepted
                // only if LongExposureOn was already set. In threshold mode the limit is truncated
                // to an integer, so a brightness of 40 against a limit of 50 is accepted.
                if (ModeAlwaysRadio.Checked)
                {
                    accepted = true;
                }
                else if (ModeExposureRadio.Checked && LongExposureOn)
                {
                    accepted = true;
                }
                else if (ModeThresholdRadio.Checked && brightness <= (int)ThresholdBox.Value)
                {
                    accepted = true;
                }
                else
                {
                    accepted = false;
                }
                step = ResourceStrings.LookupString(-1065947726);
                LiveViewCheckBox.Checked = true;
                // Rejected frames, or stacking turned off, leave image as the single decoded
                // capture.
                if (StackFramesCheckBox.Checked)
                {
                    if (accepted)
                    {
                        if (!FrameBufferFull)
                        {
                            // Until the buffer first fills, the status shows the one-based slot
                            // being written, out of FrameCountBox.Value.
                            LeftStatusLabel.Text = ResourceStrings.LookupString(-1065947766) + (FrameCount + 1).ToString() + ResourceStrings.LookupString(-1065947703) + FrameCountBox.Value.ToString();
                        }
                        else
                        {
                            LeftStatusLabel.Text = ResourceStrings.LookupString(-1065947757) + FrameCountBox.Value.ToString() + ResourceStrings.LookupString(-1065948061);
                        }
                        if (ReferenceImageCheckBox.Checked)
                        {
                            Bitmap maskedReference;
                            // When a reference image is enabled, the stored frame is the capture
                            // with the reference subtracted rather than the raw capture.
                            FrameBuffer[FrameCount] = ImageTools.SubtractReference(BytesToBitmap(pictureData), ReferenceImage, (int)MaskThresholdBox.Value, out maskedReference);
                        }
                        else
                        {
                            FrameBuffer[FrameCount] = BytesToBitmap(pictureData);
                        }
                        // FrameCount is the ring-buffer slot and stays within 0 to
                        // FrameCountBox.Value - 1. Once the buffer has filled the first time,
                        // FrameBufferFull stays true, and every later stack uses all slots.
                        if (FrameCount < (int)FrameCountBox.Value - 1)
                        {
                            FrameCount++;
                        }
                        else
                        {
                            FrameBufferFull = true;
                            FrameCount = 0;
                        }
                        // Before the buffer is full, FrameCount after the increment equals the
                        // number of stored frames. With FrameCountBox at 4, the first frame goes
                        // to slot 0 and is stacked with a count of 1. The fourth goes to slot 3,
                        // FrameCount resets to 0, and from then on all 4 slots are stacked.
                        if (FrameBufferFull)
                        {
                            image = StackFrames(FrameBuffer, (int)FrameCountBox.Value);
                        }
                        else
                        {
                            image = StackFrames(FrameBuffer, FrameCount);
                        }
                    }
                }
                // shutterSeconds is stored in a field, so TakeTestShot can restore the exposure
                // time that this capture last used.
                shutterSeconds = Convert.ToDouble(ShutterSecondsBox.Value);
                try
                {
                    // Status text is wrapped in its own try block, so a display failure does not
                    // skip the exposure switch and the saves.
                    if (LongExposureOn)
                    {
                        if (StatusBar.Visible)
                        {
                            ExposureInfoLabel.Text = ResourceStrings.LookupString(-1065948035) + Math.Round(shutterSeconds).ToString() + ResourceStrings.LookupString(-1065948065) + Math.Round(brightness).ToString();
                        }
                    }
                    else if (StatusBar.Visible)
                    {
                        ExposureInfoLabel.Text = ResourceStrings.LookupString(-1065948124) + Math.Round(brightness).ToString();
                    }
                }
                catch
                {
                }
                step = ResourceStrings.LookupString(-1065948131);
                // This is hysteresis. At or below LongExposureLimitBox (with auto exposure on), the
                // code switches to the long manual exposure. Above ProgramModeLimitBox, it switches
                // back to the other mode. Between the two limits, nothing changes.
                if (brightness <= Convert.ToDouble(LongExposureLimitBox.Value) && AutoExposureCheckBox.Checked)
                {
                    LongExposureOn = true;
                    ryeExposureProperty.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947889));
                    ryeExposureProperty.aperture_number_numerator = 28;
                    ryeExposureProperty.aperture_number_denominator = 3;
                    // exposure_time is given in microseconds, so 30 seconds becomes 30,000,000.
                    // Convert.ToInt32 throws for values beyond the Int32 range, which is about
                    // 2147 seconds here, and the outer catch then reports this step.
                    ryeExposureProperty.exposure_time = Convert.ToInt32(shutterSeconds * 1000000.0);
                    CameraController.SetExposureProp(cameraIndex, ref ryeExposureProperty);
                    // The slider is changed, and the settings applied again, only when its value
                    // differs, so settings are not re-sent on every frame that stays in the same
                    // mode.
                    if (SyncExposureCheckBox.Checked && ExposureModeTrackBar.Value != 0)
                    {
                        ExposureModeTrackBar.Value = 0;
                        ApplyCameraSettings();
                    }
                }
                else if (brightness > Convert.ToDouble(ProgramModeLimitBox.Value))
                {
                    LongExposureOn = false;
                    ryeExposureProperty.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947807));
                    CameraController.SetExposureProp(cameraIndex, ref ryeExposureProperty);
                    if (SyncExposureCheckBox.Checked && ExposureModeTrackBar.Value != 1)
                    {
                        ExposureModeTrackBar.Value = 1;
                        ApplyCameraSettings();
                    }
                }
                step = ResourceStrings.LookupString(-1065948139);
                // ProcessImage runs first, before any size change. ResolutionTrackBar 5 fits the
                // image into 800x600, 4 fits it into 940x705, and 0 crops it. Other values keep
                // the processed size.
                image = ProcessImage(image);
                if (ResolutionTrackBar.Value == 5)
                {
                    image = (Bitmap)ResizeImage(image, size800);
                }
                else if (ResolutionTrackBar.Value == 4)
                {
                    image = (Bitmap)ResizeImage(image, size940);
                }
                else if (ResolutionTrackBar.Value == 0)
                {
                    // The crop is 1920x1080 at (64 + X offset, 228 + Y offset), or 2048x1152 at
                    // (0, 192 + Y offset) when the wide crop is checked. The offsets must keep the
                    // rectangle inside the image, or Clone in CropImage throws and the outer catch
                    // reports this step.
                    Rectangle cropArea = default(Rectangle);
                    cropArea.X = 64 + Convert.ToInt32(CropOffsetXBox.Value);
                    cropArea.Y = 228 + Convert.ToInt32(CropOffsetYBox.Value);
                    cropArea.Width = 1920;
                    cropArea.Height = 1080;
                    if (WideCropCheckBox.Checked)
                    {
                        cropArea.X = 0;
                        cropArea.Y = 192 + Convert.ToInt32(CropOffsetYBox.Value);
                        cropArea.Width = 2048;
                        cropArea.Height = 1152;
                    }
                    image = (Bitmap)CropImage(image, cropArea);
                }
                step = ResourceStrings.LookupString(-1065947923);
                // The preview box and form sizes depend on the resolution mode and on whether the
                // primary screen is 600 pixels high. TakeTestShot uses the same layout.
                PreviewBox.Left = 0;
                if (ResolutionTrackBar.Value == 0)
                {
                    Rectangle bounds = Screen.PrimaryScreen.Bounds;
                    if (bounds.Height == 600)
                    {
                        PreviewBox.Height = 415;
                        Height = 580;
                    }
                    else
                    {
                        PreviewBox.Width = 800;
                        PreviewBox.Height = 450;
                        Height = 612;
                    }
                }
                else
                {
                    Rectangle bounds = Screen.PrimaryScreen.Bounds;
                    if (bounds.Height == 600)
                    {
                        PreviewBox.Left = 100;
                        PreviewBox.Width = 600;
                        PreviewBox.Height = 415;
                        Height = 580;
                    }
                    else
                    {
                        PreviewBox.Width = 800;
                        PreviewBox.Height = 581;
                        Height = 763;
                    }
                }
                step = ResourceStrings.LookupString(-1065947931);
                // isWide is measured after the crop or resize but before any rotation. For
                // example, 1920x1080 gives 1.78 and counts as wide, while 800x600 gives 1.33 and
                // does not.
                double imageHeight = image.Height;
                double imageWidth = image.Width;
                double ratio = imageWidth / imageHeight;
                bool isWide = false;
                if (ratio > 1.6)
                {
                    isWide = true;
                }
                step = ResourceStrings.LookupString(-1065947907);
                // ZoomAngleBox holds an angle in degrees. The image is rotated with autoSize and
                // then cropped back around its centre so the blank corners are removed.
                if (ZoomEnabledCheckBox.Checked && (double)ZoomAngleBox.Value != 0.0)
                {
                    // The crop width is a quadratic in the absolute angle, scaled by the width
                    // before rotation, with different terms for wide and other images. For a wide
                    // 1920-pixel image at 2 degrees: 1919.3 - 117.284 + 6.216 = 1808.232, which
                    // rounds to 1808. The height is 1808 / 1.778, which is about 1017. The
                    // rectangle is centred on the rotated image.
                    double cropWidth = 0.0;
                    double cropHeight = 0.0;
                    Rectangle zoomArea = default(Rectangle);
                    double aspect = (double)image.Width / image.Height;
                    double angle = (double)ZoomAngleBox.Value;
                    image = RotateImageCentered(image, (float)angle, true);
                    double centerY = image.Height / 2.0;
                    double centerX = image.Width / 2.0;
                    angle = Math.Abs(angle);
                    if (isWide)
                    {
                        cropWidth = Math.Round((1919.3 - 58.642 * angle + 1.554 * angle * angle) * imageWidth / 1920.0);
                    }
                    else
                    {
                        cropWidth = Math.Round((1023.9 - 24.41 * angle + 0.6544 * angle * angle) * imageWidth / 1024.0);
                    }
                    cropHeight = cropWidth / aspect;
                    zoomArea.X = (int)(centerX - cropWidth / 2.0);
                    zoomArea.Y = (int)(centerY - cropHeight / 2.0);
                    zoomArea.Width = (int)Math.Round(cropWidth);
                    zoomArea.Height = (int)Math.Round(cropHeight);
                    image = (Bitmap)CropImage(image, zoomArea);
                }
                step = ResourceStrings.LookupString(-1065947915);
                // RotateFlip turns the image in place. Only -90, 90 and 180 do anything, and
                // quarter turns also narrow the preview box to 300 or 400 pixels, depending on
                // isWide.
                if (RotateCheckBox.Checked)
                {
                    if ((int)RotationAngleBox.Value == -90)
                    {
                        image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        PreviewBox.Width = isWide ? 300 : 400;
                    }
                    else if ((int)RotationAngleBox.Value == 90)
                    {
                        image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        PreviewBox.Width = isWide ? 300 : 400;
                    }
                    else if ((int)RotationAngleBox.Value == 180)
                    {
                        image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                }
                // Overlays are drawn after the rotation, so they keep their orientation on the
                // final image.
                if (FirstOverlayCheck.Checked || SecondOverlayCheck.Checked || ThirdOverlayCheck.Checked)
                {
                    image = DrawOverlays(image);
                }
                step = ResourceStrings.LookupString(-1065947955);
                // A caption is drawn when any of the listed options is checked. If DrawCaption
                // throws, the uncaptioned image is used, so a caption problem never stops the
                // save.
                if (PrefixDateCheckBox.Checked || IncludeFileCheck.Checked || SecondaryReadingsCheckBox.Checked || PrimaryReadingsCheckBox.Checked || WebTemperatureCheckBox.Checked || WebWindCheckBox.Checked || WebForecastCheckBox.Checked || ReportTemperatureCheckBox.Checked || WeatherReportCheckBox.Checked || ReportRainCheckBox.Checked || SecondaryReadingsCheckBox.Checked || PrimaryReadingsCheckBox.Checked || FtpWeatherCheckBox.Checked)
                {
                    try
                    {
                        finalImage = DrawCaption(image);
                    }
                    catch
                    {
                        finalImage = image;
                    }
                }
                else
                {
                    finalImage = image;
                }
                step = ResourceStrings.LookupString(-1065947963);
                long quality;
                if (SaveJpegCheckBox.Checked)
                {
                    // The resized image replaces image here. This branch writes a fixed-name file
                    // in baseFolder and also encodes into encodedStream for lastEncodedBytes.
                    image = (Bitmap)ResizeImage(finalImage, saveSize);
                    // The fixed file name includes the one-based camera number. The resized copy
                    // is written with the quality from QualityTrackBar, and the same copy is
                    // encoded into memory.
                    quality = QualityTrackBar.Value;
                    SaveJpegWithQuality(baseFolder + ResourceStrings.LookupString(-1065947939) + (CameraList.SelectedIndex + 1).ToString() + ResourceStrings.LookupString(-1065947992), image, quality);
                    encodedStream.SetLength(0);
                    image.Save(encodedStream, imageCodecInfo, encoderParameters);
                    lastEncodedBytes = encodedStream.ToArray();
                }
                if (SaveTimestampedCheckBox.Checked)
                {
                    // The timestamped file goes to folder, which may be the dated subfolder. It
                    // holds the full-size finalImage and uses the separate ExportQualityTrackBar
                    // quality.
                    SaveJpegWithQuality(folder + ResourceStrings.LookupString(-1065955191) + DateTime.Now.ToString(ResourceStrings.LookupString(-1065947995)) + ResourceStrings.LookupString(-1065947992), finalImage, ExportQualityTrackBar.Value);
                }
                step = ResourceStrings.LookupString(-1065948024);
                // CaptureCounter counts the passes that reach this point and wraps to 0 after it
                // exceeds NotifyIntervalBox.Maximum. When it equals NotifyIntervalBox.Value, the
                // command path is opened and the count restarts. With a value of 3, every third
                // pass opens it.
                if (NotifyEveryNCheckBox.Checked)
                {
                    CaptureCounter++;
                    if (CaptureCounter > Convert.ToInt32(NotifyIntervalBox.Maximum))
                    {
                        CaptureCounter = 0;
                    }
                    if (CaptureCounter == Convert.ToInt32(NotifyIntervalBox.Value))
                    {
                        OpenFile(CommandTextBox.Text);
                        CaptureCounter = 0;
                    }
                }
                step = ResourceStrings.LookupString(-1065948032);
                quality = QualityTrackBar.Value;
                // This fixed-name save in baseFolder happens on every pass that gets this far,
                // whatever the save checkboxes are set to.
                SaveJpegWithQuality(baseFolder + ResourceStrings.LookupString(-1065948008) + (CameraList.SelectedIndex + 1).ToString() + ResourceStrings.LookupString(-1065947992), finalImage, quality);
                step = ResourceStrings.LookupString(-1065948306);
                // lastJpegBytes holds finalImage encoded at the quality captured when the call
                // started, which can differ from the quality used by the file save just before it
                // if the slider moved.
                jpegStream.SetLength(0);
                finalImage.Save(jpegStream, imageCodecInfo, encoderParameters);
                lastJpegBytes = jpegStream.ToArray();
                step = ResourceStrings.LookupString(-1065948314);
                if (ShowPreviewCheckBox.Checked)
                {
                    // The preview is finalImage fitted into 640x480 with its aspect ratio kept.
                    image = (Bitmap)ResizeImage(finalImage, previewSize);
                    PreviewBox.Image = image;
                }
                step = ResourceStrings.LookupString(-1065948290);
                try
                {
                    if (StatusBar.Visible)
                    {
                        StatusDetailLabel.Text = ResourceStrings.LookupString(-1065948298);
                    }
                }
                catch
                {
                }
                // retryCount is reset only after a pass has run all its stages without throwing.
                retryCount = 0;
                step = ResourceStrings.LookupString(-1065948334);
            }
            catch
            {
                // The outer catch only reports the stage held in step. The loop then runs again
                // only if capture had not yet succeeded.
                try
                {
                    if (StatusBar.Visible)
                    {
                        StatusDetailLabel.Text = ResourceStrings.LookupString(-1065948374) + step;
                    }
                }
                catch
                {
                }
            }
        }
        // This branch runs only when every attempt failed to capture. It clicks StartButton in
        // code, re-enables the menu, disables the pause button and the aperture, brightness and
        // mode sliders, and either opens the help page or shows a looked-up status text.
        if (!captured)
        {
            StartButton.PerformClick();
            StatusLabel.Text = ResourceStrings.LookupString(-1065947142);
            MainMenu.Enabled = true;
            PauseButton.Enabled = false;
            ResetButton.Visible = true;
            ApertureTrackBar.Enabled = false;
            BrightnessTrackBar.Enabled = false;
            ExposureModeTrackBar.Enabled = false;
            if (OpenHelpWhenDoneCheckBox.Checked == true)
            {
                OpenHelpPage();
            }
            else
            {
                MainMenu.Enabled = true;
                PauseButton.Enabled = false;
                ResetButton.Visible = true;
                ApertureTrackBar.Enabled = false;
                BrightnessTrackBar.Enabled = false;
                ExposureModeTrackBar.Enabled = false;
                try
                {
                    if (StatusBar.Visible)
                    {
                        StatusDetailLabel.Text = ResourceStrings.LookupString(-1065947228);
                    }
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// The image is rotated about its centre on a canvas of the same size, so the corners that turn
    /// outside the canvas are clipped. Integer division places the centre of a 641-pixel width at
    /// 320.
    /// </summary>
    public static Bitmap RotateImage(Image image, float angle)
    {
        float x = (float)(image.Width / 2);
        float y = (float)(image.Height / 2);
        return RotateImageAt(image, x, y, angle, autoSize: false);
    }

    /// <summary>
    /// Uses the same integer centre as RotateImage but lets the caller choose whether the canvas
    /// grows to hold the whole rotated image.
    /// </summary>
    public static Bitmap RotateImageCentered(Image image, float angle, bool autoSize)
    {
        float x = (float)(image.Width / 2);
        float y = (float)(image.Height / 2);
        return RotateImageAt(image, x, y, angle, autoSize);
    }

    /// <summary>
    /// With autoSize, the canvas becomes the bounding box of the rotated image. The constant
    /// converts degrees to radians, and the sign of the angle does not change the size. For
    /// 1920x1080 at 10 degrees, the width is 187.5 + 1890.8, truncated to 2078, and the height is
    /// 333.4 + 1063.6, truncated to 1396. This gives offsets of 79 and 158.
    /// </summary>
    public static Bitmap RotateImageAt(Image image, float xRotation, float yRotation, float angle, bool autoSize)
    {
        int newWidth;
        int newHeight;
        int offsetX;
        int offsetY;
        double width;
        double height;
        double absAngle;
        double radians;
        double sin;
        double cos;
        if (autoSize)
        {
            width = image.Width;
            height = image.Height;
            absAngle = Math.Abs(angle);
            if (absAngle <= 90.0)
            {
                radians = 0.0174532925 * absAngle;
                sin = Math.Sin(radians);
                cos = Math.Cos(radians);
                newWidth = (int)(height * sin + width * cos);
                newHeight = (int)(width * sin + height * cos);
                offsetX = (newWidth - image.Width) / 2;
                offsetY = (newHeight - image.Height) / 2;
            }
            else
            {
                // Above 90 degrees, the remainder past 90 is used, with the roles of width and
                // height swapped in the sums.
                absAngle -= 90.0;
                radians = 0.0174532925 * absAngle;
                sin = Math.Sin(radians);
                cos = Math.Cos(radians);
                newWidth = (int)(width * sin + height * cos);
                newHeight = (int)(height * sin + width * cos);
                offsetX = (newWidth - image.Width) / 2;
                offsetY = (newHeight - image.Height) / 2;
            }
        }
        else
        {
            newWidth = image.Width;
            newHeight = image.Height;
            offsetX = 0;
            offsetY = 0;
        }
        // The result keeps the source DPI.
        Bitmap result = new Bitmap(newWidth, newHeight);
        result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
        Graphics graphics = Graphics.FromImage(result);
        // The transform moves the pivot, shifted by the offsets, to the origin, rotates, and moves
        // it back. Drawing at the offsets then keeps the source centre at the centre of the larger
        // canvas.
        graphics.TranslateTransform(xRotation + (float)offsetX, yRotation + (float)offsetY);
        graphics.RotateTransform(angle);
        graphics.TranslateTransform(0f - xRotation - (float)offsetX, 0f - yRotation - (float)offsetY);
        graphics.DrawImage(image, new PointF(offsetX, offsetY));
        graphics.Dispose();
        return result;
    }

    /// <summary>
    /// The test shot first maps PresetTrackBar to a ResolutionTrackBar value: 0 to 6, 1 to 3, 2 to
    /// 2 and 3 to 1. Otherwise only a value of 4 is changed, to 1. The button stays disabled until
    /// the finally block, and any failure inside is swallowed silently.
    /// </summary>
    private void TakeTestShot()
    {
        MessageBox.Show(ResourceStrings.LookupString(-1065948408));
        switch (PresetTrackBar.Value)
        {
        case 0:
            ResolutionTrackBar.Value = 6;
            break;
        case 1:
            ResolutionTrackBar.Value = 3;
            break;
        case 2:
            ResolutionTrackBar.Value = 2;
            break;
        case 3:
            ResolutionTrackBar.Value = 1;
            break;
        default:
            if (ResolutionTrackBar.Value == 4)
            {
                ResolutionTrackBar.Value = 1;
            }
            break;
        }
        ApplyCameraSettings();
        TestShotButton.Enabled = false;
        string path = OutputFolderTextBox.Text;
        char[] trimChars = new char[2] { '\\', '/' };
        string folder = path.TrimEnd(trimChars);
        RyeExposureProperty exposure = new RyeExposureProperty();
        Size previewSize = new Size(640, 480);
        try
        {
            try
            {
                int selectedIndex = CameraList.SelectedIndex;
                double testExposure = Convert.ToDouble(TestExposureBox.Value);
                // This takes a test shot at TestExposureBox seconds, then restores the exposure
                // from shutterSeconds, which holds the last value set by the main capture.
                exposure.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947889));
                exposure.aperture_number_numerator = 28;
                exposure.aperture_number_denominator = 3;
                // The test exposure time is in microseconds, so a 10-second test becomes
                // 10,000,000.
                exposure.exposure_time = Convert.ToInt32(testExposure * 1000000.0);
                CameraController.SetExposureProp(selectedIndex, ref exposure);
                CameraController.CurrentCamera = selectedIndex;
                CameraController.EraseLast(selectedIndex);
                Thread.Sleep(20);
                CameraController.Capture(selectedIndex, false);
                CameraController.CurrentPicture = CameraController.PictureCount;
                int pictureSize = CameraController.PictureSize;
                byte[] pictureData = new byte[pictureSize];
                CameraController.GetPicture(selectedIndex, pictureSize, pictureData);
                Bitmap bitmap = BytesToBitmap(pictureData);
                double[] statistics = GetImageStatistics(BytesToBitmap(pictureData));
                double brightness = statistics[5];
                // Brightness uses the same statistics element as the main capture, so the two
                // readings can be compared.
                if (StatusBar.Visible)
                {
                    ExposureInfoLabel.Text = ResourceStrings.LookupString(-1065948035) + Math.Round(testExposure).ToString() + ResourceStrings.LookupString(-1065948065) + Math.Round(brightness).ToString();
                }
                exposure.program_mode = (RYE_EXPOSURE_MODE)Enum.Parse(typeof(RYE_EXPOSURE_MODE), ResourceStrings.LookupString(-1065947889));
                exposure.aperture_number_numerator = 28;
                exposure.aperture_number_denominator = 3;
                exposure.exposure_time = Convert.ToInt32(shutterSeconds * 1000000.0);
                CameraController.SetExposureProp(selectedIndex, ref exposure);
                PreviewBox.Left = 0;
                if (ResolutionTrackBar.Value == 0)
                {
                    Rectangle bounds = Screen.PrimaryScreen.Bounds;
                    if (bounds.Height == 600)
                    {
                        PreviewBox.Height = 415;
                        Height = 580;
                    }
                    else
                    {
                        PreviewBox.Width = 800;
                        PreviewBox.Height = 450;
                        Height = 612;
                    }
                }
                else
                {
                    Rectangle bounds = Screen.PrimaryScreen.Bounds;
                    if (bounds.Height == 600)
                    {
                        PreviewBox.Left = 100;
                        PreviewBox.Width = 600;
                        PreviewBox.Height = 415;
                        Height = 580;
                    }
                    else
                    {
                        PreviewBox.Width = 800;
                        PreviewBox.Height = 581;
                        Height = 763;
                    }
                }
                // The raw test shot is saved as a BMP in the undated folder. It becomes
                // ReferenceImage before the preview resize, so the reference subtracted during
                // stacking keeps the full capture size.
                bitmap.Save(folder + ResourceStrings.LookupString(-1065948185) + (CameraList.SelectedIndex + 1).ToString() + ResourceStrings.LookupString(-1065948170), ImageFormat.Bmp);
                ReferenceImage = bitmap;
                bitmap = (Bitmap)ResizeImage(bitmap, previewSize);
                PreviewBox.Image = bitmap;
                try
                {
                    if (StatusBar.Visible)
                    {
                        StatusDetailLabel.Text = ResourceStrings.LookupString(-1065948221);
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        finally
        {
            PreviewBox.Refresh();
            TestShotButton.Enabled = true;
        }
    }

    private void OpenHelpPage()
    {
        // Starts a process whose file name and arguments both come from looked-up strings.
        Process.Start(ResourceStrings.LookupString(-1065948246), ResourceStrings.LookupString(-1065948229));
    }

    private void OpenFile(string path)
    {
        try
        {
            // Opens the path through the shell. Any failure shows a message that includes the path
            // instead of throwing.
            Process.Start(path);
        }
        catch
        {
            MessageBox.Show(ResourceStrings.LookupString(-1065948626) + path + ResourceStrings.LookupString(-1065948609));
        }
    }

    public static Image ImageFromBytes(byte[] bytes)
    {
        // The MemoryStream is not disposed, because GDI+ needs the source stream to stay open for
        // the lifetime of an image created from it.
        return Image.FromStream(new MemoryStream(bytes));
    }

    public static Bitmap BytesToBitmap(byte[] imageData)
    {
        // Used for every decode of downloaded camera bytes. The stream is left open for the same
        // reason as in ImageFromBytes.
        return new Bitmap(new MemoryStream(imageData));
    }

    public static byte[] BitmapToBytes(Bitmap bitmap)
    {
        MemoryStream memoryStream = new MemoryStream();
        bitmap.Save(memoryStream, ImageFormat.Bmp);
        // GetBuffer returns the stream's whole internal buffer, which can be longer than the BMP
        // data written into it.
        return memoryStream.GetBuffer();
    }

    private void SaveJpegWithQuality(string path, Bitmap bitmap, long quality)
    {
        // The bitmap is copied through BMP bytes and decoded again, so the caller's bitmap is not
        // the object that gets encoded. If no encoder matches the looked-up MIME type, nothing is
        // written and no error is raised.
        MemoryStream ms = new MemoryStream(BitmapToBytes(bitmap));
        EncoderParameter encoderParameter = new EncoderParameter(Encoder.Quality, quality);
        ImageCodecInfo imageCodecInfo = FindEncoderByMimeType(ResourceStrings.LookupString(-1065948433));
        if (imageCodecInfo != null)
        {
            EncoderParameters param = new EncoderParameters(1);
            param.Param[0] = encoderParameter;
            Image decoded = Image.FromStream(ms);
            decoded.Save(path, imageCodecInfo, param);
            decoded.Dispose();
        }
    }

    private void SaveStreamAsJpeg(string path, MemoryStream ms, long quality)
    {
        EncoderParameter encoderParameter = new EncoderParameter(Encoder.Quality, quality);
        ImageCodecInfo imageCodecInfo = FindEncoderByMimeType(ResourceStrings.LookupString(-1065948433));
        if (imageCodecInfo != null)
        {
            EncoderParameters param = new EncoderParameters(1);
            param.Param[0] = encoderParameter;
            // Decodes the stream at its current position and saves it with the given quality,
            // under the same no-encoder rule as SaveJpegWithQuality.
            Image.FromStream(ms).Save(path, imageCodecInfo, param);
        }
    }

    private ImageCodecInfo FindEncoderByMimeType(string mimeType)
    {
        // Returns the first installed encoder whose MimeType matches exactly, or null when none
        // does.
        ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
        for (int i = 0; i < imageEncoders.Length; i++)
        {
            if (imageEncoders[i].MimeType == mimeType)
            {
                return imageEncoders[i];
            }
        }
        return null;
    }

    private static Image CropImage(Image image, Rectangle region)
    {
        // The source is copied and the region is cloned from the copy with the same pixel format.
        // Only the intermediate copy is disposed, and the caller keeps ownership of the source.
        Bitmap bitmap = new Bitmap(image);
        Bitmap cropped = bitmap.Clone(region, bitmap.PixelFormat);
        bitmap.Dispose();
        return cropped;
    }

    /// <summary>
    /// The image is scaled to fit inside size by the smaller of the two ratios, so the aspect ratio
    /// is kept and small images are enlarged. For example, 2048x1152 into 640x480 uses 0.3125 and
    /// gives 640x360, and 1920x1080 into 800x600 gives 800x450.
    /// </summary>
    private Image ResizeImage(Image image, Size size)
    {
        int width = image.Width;
        int height = image.Height;
        float scaleWidth = (float)size.Width / width;
        float scaleHeight = (float)size.Height / height;
        float scale = scaleHeight < scaleWidth ? scaleHeight : scaleWidth;
        int w = (int)(width * scale);
        int h = (int)(height * scale);
        Bitmap bitmap = new Bitmap(w, h);
        Graphics graphics = Graphics.FromImage(bitmap);
        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        graphics.DrawImage(image, 0, 0, w, h);
        graphics.Dispose();
        return bitmap;
    }
}
