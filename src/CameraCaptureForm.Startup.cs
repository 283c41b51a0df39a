using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Infralution.Licensing.Forms;
using Olympus.OIMA.RyeNET;

public sealed partial class CameraCaptureForm : Form
{
    public CameraCaptureForm()
    {
        InitializeComponent();
        commandStep = 1;
        isConnected = true;
        shutterSeconds = 1.0;
        scaleY = 1.0;
        minimumLevel = -99.0;
        lastValue = -1;
        allowRelayToggle = true;

        splash = new SplashForm();
        this.Check_Internet();

        // ---------------- //
        // check whether this is the only running instance
        matchingProcesses = Process.GetProcessesByName(ResourceStrings.LookupString(-1065972540));
        // The process list includes this copy too, so a length of 1 means no other instance is
        // running. The splash then blocks the UI thread for 2 seconds.
        if (matchingProcesses.Length == 1)
        {
            // only this instance is running
            splash.Show();
            Thread.Sleep(2000);
        }
        // ---------------- //

        // setup additional mouse events for trackbars
        BrightnessTrackBar.MouseUp += BrightnessTrackBar_MouseUp;
        ApertureTrackBar.MouseUp += CameraTrackBar_MouseUp;

        // instantiate camera control
        CameraController = new CRyeNET();

        // initialise 
        int ret = CameraController.InitControl();
        // A nonzero result ends construction here. No command callback is attached, no power cycle
        // is tried, and processing is not started.
        if (ret != 0)
        {
            MessageBox.Show(string.Format(ResourceStrings.LookupString(-1065972562), ret));
            return;
        }

        // register command done event callback 
        CameraController.CommandDoneEvent += CommandDoneEventHandler;

        PreviewGroupBox.Visible = false;
        PreviewGroupBox.Visible = true;

        // hide camera group
        cameraGroup.Visible = false;

        // --------------------------------------------- //
        // Networked relay module 

        // --------------------------------------------- //
        // power cycle startup 
        // if no camera found then try to power cycle the camera
        int cameraCount = CameraController.CameraCount;
        // The power cycle is only tried when no camera was found and at least one relay module is
        // present.
        if ((cameraCount == 0) && RelayHardware.ClassJsb283.GetNumberOfModules() >= 1)
        {
            // address of the ethernet relay
            string relayAddress = RelayNameTextBox.Text;

            // to be on the safe side, do power cycle
            RelayHardware.ClassJsb283.CloseRelay(relayAddress);
            // The relay stays closed for 10 seconds before it is opened again.
            Thread.Sleep(10000);
            RelayHardware.ClassJsb283.OpenRelay(relayAddress);

            // Startup waits 15 seconds after the relay opens before processing starts. This
            // constructor holds the UI thread for about 25 seconds in all.
            Thread.Sleep(15000);
        }
        // ------------------------------------- //

        StartUp();

        ResolutionTrackBar.Enabled = true;
    }

    private int commandStep;
    private bool isConnected;
    private double shutterSeconds;
    private double scaleY;
    private double minimumLevel;
    private long lastValue;
    private bool allowRelayToggle;
    private SplashForm splash;

    /// <summary>
    /// The path is joined by plain concatenation, so the looked-up string must begin with its own
    /// separator.
    /// </summary>
    private static string licenseFolder = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ResourceStrings.LookupString(-1065972580));
    private static AuthenticatedLicenseProvider licenseProvider = new AuthenticatedLicenseProvider(ResourceStrings.LookupString(-1065972916), licenseFolder);

    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit dispose, not from the finalizer.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
