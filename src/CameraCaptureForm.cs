/*
 * Builds the window of a camera capture station: a form with seven tabs (Camera, Capture, Image,
 * Save, Overlays, Caption, Weather) whose settings controls InitializeComponent creates, nests,
 * gives ranges and fills with defaults. Alongside those controls, the fields hold capture state
 * such as frame counters, a frame buffer, a reference image and a cached result string, which the
 * class's handler methods share. InitializeComponent wires the buttons, the Help menu item, the
 * link labels, the exposure-mode slider's MouseUp and timer1 to those handlers. It therefore has
 * to run before any of them is raised or any control field is read, because every field is null
 * until assigned. Two wininet imports let the class ask Windows about the internet connection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infralution.Licensing.Forms;
using Infralution.Localization;
using Olympus.OIMA.RyeNET;

public sealed partial class CameraCaptureForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Container passed to the timer1 and serialPort1 constructors. Disposing it disposes those two
    /// components as well, which releases the serial port's operating-system handle.
    /// </summary>
    private IContainer components;
    private TrackBar BrightnessTrackBar;
    private Label StatusLabel;
    /// <summary>
    /// Aperture slider with a range of 10 to 110, ticks every 10, starting at 28. It is disabled at
    /// start, so the user cannot move it until code enables it.
    /// </summary>
    private TrackBar ApertureTrackBar;
    private GroupBox PreviewGroupBox;
    private Label label2;
    private Button StartButton;
    private GroupBox cameraGroup;
    private CheckBox AutoExposureCheckBox;
    /// <summary>
    /// Disabled at start, so Pause cannot be clicked until code enables it.
    /// </summary>
    private Button PauseButton;
    private Label label3;
    private MenuStrip MainMenu;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private Button ResetButton;
    private Button TestShotButton;
    private CheckBox ShowPreviewCheckBox;
    private Button button5;
    private GroupBox groupBox3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private Label label10;
    private Button button6;
    /// <summary>
    /// Starts empty; InitializeComponent adds no items to it.
    /// </summary>
    private ListBox CameraList;
    private TabPage tabPage2;
    private GroupBox groupBox4;
    private Label label11;
    private Label label12;
    private Label label13;
    private TextBox CommandTextBox;
    private TextBox DateFormatBox;
    private TextBox FirstOverlayPath;
    private Button button7;
    private Label label14;
    private CheckBox WeatherReportCheckBox;
    private TextBox FirstValueBox;
    private Button button8;
    private CheckBox WebTemperatureCheckBox;
    private Label label15;
    private TextBox FontNameBox;
    private GroupBox groupBox5;
    private Label label16;
    private Label label17;
    private Label label18;
    /// <summary>
    /// Range 0 to 6, starting at 6, and disabled at start.
    /// </summary>
    private TrackBar ResolutionTrackBar;
    private Label label19;
    private Label label20;
    private GroupBox groupBox6;
    /// <summary>
    /// ModeAlwaysRadio, ModeExposureRadio and ModeThresholdRadio share groupBox3, so WinForms lets
    /// only one of them be checked at a time, and Always is checked by default. ThresholdBox sits
    /// in the same group box but, being a NumericUpDown, plays no part in that exclusion.
    /// </summary>
    private RadioButton ModeAlwaysRadio;
    private RadioButton ModeExposureRadio;
    private Label label21;
    private Label label22;
    private Label label23;
    private TextBox FontSizeBox;
    /// <summary>
    /// SizeMode Zoom scales any image to fit the 800 by 581 box and keeps its aspect ratio. For
    /// example, a 1600 by 1200 image gets the smaller factor min(0.5, 0.484) and is drawn at about
    /// 775 by 581.
    /// </summary>
    private PictureBox PreviewBox;
    private bool flag1;
    private Label label24;
    private Label label25;
    /// <summary>
    /// Interval is 5000 ms and Tick is wired to timer1_Tick. Enabled is never set here, so the
    /// timer stays stopped until code starts it. A Windows Forms timer raises Tick on the UI
    /// thread, so the handler may touch controls directly, but a slow handler freezes the window
    /// while it runs.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private FolderBrowserDialog folderBrowserDialog1;
    private FontDialog fontDialog1;
    private TabPage tabPage3;
    private Button button9;
    private Button button10;
    private Button button11;
    private GroupBox groupBox7;
    private DateTimePicker dateTimePicker1;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private Label label26;
    private TextBox IncludeFilePath;
    private Label label27;
    /// <summary>
    /// Text defaults to the user's My Pictures folder, read through Environment.GetFolderPath at
    /// the moment InitializeComponent runs.
    /// </summary>
    private TextBox OutputFolderTextBox;
    private Label label28;
    private Label label29;
    private Label label30;
    private GroupBox groupBox8;
    private GroupBox groupBox9;
    /// <summary>
    /// Maximum 1 leaves just two positions, 0 and 1, and the slider starts at 1. MouseUp, not
    /// ValueChanged, is wired to CameraTrackBar_MouseUp, so the handler runs once when the thumb is
    /// released and keyboard changes never raise it. The slider is also disabled at start, and a
    /// disabled control receives no mouse events.
    /// </summary>
    private TrackBar ExposureModeTrackBar;
    /// <summary>
    /// Range 0 to 100 with a default of 85; ExportQualityTrackBar has the same range and default.
    /// </summary>
    private TrackBar QualityTrackBar;
    private TrackBar ExportQualityTrackBar;
    /// <summary>
    /// Range 0 to 4. Value is never set, so it starts at 0, its Minimum. Unlike the other sliders
    /// on the Camera tab, this one is enabled from the start.
    /// </summary>
    private TrackBar PresetTrackBar;
    private GroupBox groupBox10;
    private Panel panel1;
    private Label label31;
    private Label label32;
    private int FrameCount;
    private bool LongExposureOn;
    private int CaptureCounter;
    private bool FrameBufferFull;
    private int retryCount;
    private byte[] lastEncodedBytes;
    private byte[] lastJpegBytes;
    /// <summary>
    /// Null until assigned. Each element is a GDI+ Bitmap. Overwriting a slot, or the whole array,
    /// leaves the old images' unmanaged memory allocated until they are disposed or finalized.
    /// </summary>
    private Bitmap[] FrameBuffer;
    private int counter4;
    private bool flag4;
    /// <summary>
    /// Same rule as FrameBuffer. Assigning a new Bitmap here does not release the previous one. A
    /// Bitmap also cannot be drawn on two threads at once.
    /// </summary>
    private Bitmap ReferenceImage;
    private double[] values1;
    private double[] values2;
    private double[] values3;
    private double[] values4;
    private string cachedResult;
    /// <summary>
    /// cachedResult starts as null and cacheTime as DateTime.MinValue until first assigned. Before
    /// then, any age computed as DateTime.Now minus cacheTime is enormous.
    /// </summary>
    private DateTime cacheTime;
    private Process[] matchingProcesses;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private Button button12;
    private GroupBox groupBox11;
    /// <summary>
    /// Range 10 to 30, starting at 10. Its label gives the value as ten times the setting, with 10
    /// meaning off, so a value of 25 stands for 2.5.
    /// </summary>
    private TrackBar sharpenTrackBar;
    private Label label33;
    private Label label34;
    private Label label35;
    private Label label36;
    private Label label37;
    private Label label38;
    private Label label39;
    private Label label40;
    private Label label41;
    private Label label42;
    private CRyeNET CameraController;
    /// <summary>
    /// Static, so one value is shared by every instance of the form for the life of the process.
    /// </summary>
    private static AuthenticatedLicense license;
    private Label label43;
    private Label label44;
    private Label label45;
    private Label label46;
    private GroupBox groupBox12;
    private Label label47;
    private Label label48;
    /// <summary>
    /// Range -30 to 30 with ticks every 5. Value is never set, so it starts at 0, which lies inside
    /// the range.
    /// </summary>
    private TrackBar exposureTrackBar;
    private System.Windows.Forms.Timer timer2;
    private GroupBox groupBox13;
    private Label label49;
    private CheckBox CustomDateCheck;
    /// <summary>
    /// Minimum is built as new decimal(new int[] {1000, 0, 0, -2147483648}). The fourth int's top
    /// bit is the sign and its scale bits are zero, so the value is -1000. CropOffsetXBox and
    /// CropOffsetYBox both span -1000 to 1000 and start at 0.
    /// </summary>
    private NumericUpDown CropOffsetXBox;
    private NumericUpDown CropOffsetYBox;
    private Label label50;
    private TextBox PrefixBox;
    private Label label51;
    private Button button13;
    private TextBox RelayNameTextBox;
    private CheckBox DateFolderCheckBox;
    private Label label52;
    private OpenFileDialog openFileDialog1;
    /// <summary>
    /// Increment new decimal(new int[] {5, 0, 0, 131072}) has scale 131072 &gt;&gt; 16 = 2, so it
    /// equals 0.05. With two decimal places and Maximum 1, the arrows step 0.00, 0.05, and so on up
    /// to 1.00. The second and third overlay opacity boxes use the same settings.
    /// </summary>
    private NumericUpDown FirstOverlayOpacity;
    private NumericUpDown FirstOverlayX;
    private NumericUpDown FirstOverlayY;
    /// <summary>
    /// Range 1 to 10 with a default of 3. Minimum 1 means a count read from this box is never zero.
    /// </summary>
    private NumericUpDown FrameCountBox;
    private CheckBox FtpWeatherCheckBox;
    private Label label53;
    private Label label54;
    private Label label55;
    private Label label56;
    private Panel panel2;
    private Panel panel3;
    private Panel panel4;
    private CheckBox SecondaryReadingsCheckBox;
    private Label label57;
    private LinkLabel linkLabel1;
    private Label label58;
    private Button button14;
    private TextBox SecondOverlayPath;
    private CheckBox SecondOverlayCheck;
    private GroupBox groupBox14;
    private Label label59;
    private Button button15;
    private TextBox SecondValueBox;
    private CheckBox FirstOverlayCheck;
    private System.Windows.Forms.Timer timer3;
    private Label label60;
    private TextBox StationCodeBox;
    private Button button16;
    private GroupBox groupBox15;
    private Label label61;
    private Label label62;
    private Label label63;
    private Label label64;
    private Label label65;
    private Label label66;
    private RichTextBox richTextBox1;
    private Label label67;
    private Label label68;
    /// <summary>
    /// Range 1 to 1000 with a default of 10. Minimum 1 keeps the interval from ever being zero.
    /// </summary>
    private NumericUpDown NotifyIntervalBox;
    private Label label69;
    private Label label70;
    private CheckBox FirstOverlayResize;
    /// <summary>
    /// Created in InitializeComponent with ReadTimeout 2000 ms, so a blocking Read that receives no
    /// data throws TimeoutException after two seconds. PortName is not set there, so it keeps
    /// SerialPort's default "COM1", the same text SensorPortBox starts with.
    /// </summary>
    private SerialPort serialPort1;
    private ToolStripMenuItem toolStripMenuItem6;
    private Label label71;
    private Label label72;
    private Label label73;
    private Label label74;
    /// <summary>
    /// LongExposureLimitBox and ProgramModeLimitBox both span 0 to 255, with defaults of 40 and 80.
    /// </summary>
    private NumericUpDown LongExposureLimitBox;
    private NumericUpDown MaskThresholdBox;
    private Label label75;
    /// <summary>
    /// Range -255 to 255. TickFrequency 51 splits the 510-wide span into 10 intervals, which gives
    /// 11 tick marks.
    /// </summary>
    private TrackBar saturationTrackBar;
    private GroupBox groupBox16;
    private Label label76;
    private Label label77;
    private Label label78;
    private Label label79;
    private Label label80;
    private TextBox ThirdOverlayPath;
    private TextBox degreeSuffixBox;
    private TextBox degreeSymbolBox;
    private TextBox remoteFileBox;
    private TextBox SensorNodeIdBox;
    private TextBox templateValueBox1;
    private Button button17;
    private Button button18;
    private Button button19;
    private GroupBox groupBox17;
    private Label label81;
    private ComboBox comboBox4;
    private Label label82;
    /// <summary>
    /// Range 1 to 100 with a default of 1.
    /// </summary>
    private NumericUpDown RepeatCountUpDown;
    private Label label83;
    /// <summary>
    /// Range 1 to 4000 with a default of 480. Together with ResolutionWidthBox (default 640), the
    /// default size is 640 by 480, and Minimum 1 keeps either dimension from ever being zero.
    /// </summary>
    private NumericUpDown ResolutionHeightBox;
    private CheckBox ThirdOverlayCheck;
    private CheckBox WebForecastCheckBox;
    private Button button20;
    private RadioButton ModeThresholdRadio;
    /// <summary>
    /// radioButton13 (White), BlackRadio, RedRadio and YellowRadio share groupBox7, so checking one
    /// clears the others. White is checked by default.
    /// </summary>
    private RadioButton BlackRadio;
    private GroupBox groupBox18;
    private GroupBox groupBox19;
    private RadioButton RedRadio;
    private RadioButton YellowRadio;
    private Label label84;
    private StatusStrip StatusBar;
    /// <summary>
    /// Starts with the text "Ready".
    /// </summary>
    private ToolStripStatusLabel LeftStatusLabel;
    private GroupBox groupBox20;
    /// <summary>
    /// The seven fetch-interval radios in groupBox8, running from 0 to 60 minutes, exclude each
    /// other, and FiveMinuteRadio is checked by default.
    /// </summary>
    private RadioButton ZeroMinuteRadio;
    private RadioButton OneMinuteRadio;
    private RadioButton FiveMinuteRadio;
    private RadioButton TenMinuteRadio;
    private ToolStripStatusLabel ExposureInfoLabel;
    private System.Windows.Forms.Timer timer4;
    private TabPage tabPage4;
    private CheckBox ReportTemperatureCheckBox;
    private Label label85;
    private Label label86;
    private NumericUpDown ResolutionWidthBox;
    private TextBox templateValueBox2;
    private Label label87;
    private Button button21;
    private GroupBox groupBox21;
    private CheckBox StackFramesCheckBox;
    private Button button22;
    private Label label88;
    private TextBox templateValueBox3;
    private Label label89;
    private TextBox templateValueBox4;
    private Label label90;
    private TextBox templateValueBox5;
    private GroupBox groupBox22;
    private RadioButton FifteenMinuteRadio;
    private RadioButton ThirtyMinuteRadio;
    private Label label91;
    private Label label92;
    private Label label93;
    private Label label94;
    private Label label95;
    private Label label96;
    private Label label97;
    private Label label98;
    private CheckedListBox checkedListBox1;
    private CheckBox IncludeFileCheck;
    private CheckBox ReportRainCheckBox;
    private TextBox templateValueBox6;
    private GroupBox groupBox23;
    private RadioButton radioButton13;
    private RadioButton radioButton14;
    private GroupBox groupBox24;
    private CheckBox LiveViewCheckBox;
    private GroupBox groupBox25;
    private RadioButton radioButton15;
    private RadioButton radioButton16;
    private RadioButton radioButton17;
    private RadioButton radioButton18;
    private TextBox templateValueBox7;
    private BackgroundWorker backgroundWorker1;
    private Button button23;
    private ToolStripStatusLabel StatusDetailLabel;
    /// <summary>
    /// Increment 90 between -90 and 180, so the arrows step through -90, 0, 90 and 180. A
    /// NumericUpDown does not round a typed value to the increment, so a value such as 45 can still
    /// be typed in.
    /// </summary>
    private NumericUpDown RotationAngleBox;
    private Label label99;
    private Label label100;
    private TextBox templateValueBox8;
    private Button button24;
    private Label label101;
    private GroupBox groupBox26;
    private NumericUpDown SecondOverlayOpacity;
    private Label label102;
    private Label label103;
    private NumericUpDown SecondOverlayX;
    private CheckBox MetricCheck;
    private TextBox templateValueBox9;
    private TextBox templateValueBox10;
    private Label label104;
    private TextBox templateValueBox11;
    private Label label105;
    private CheckBox NotifyEveryNCheckBox;
    private TabPage tabPage5;
    private CheckBox OpenHelpWhenDoneCheckBox;
    private ComboBox comboBox5;
    private Label label106;
    private Label label107;
    private TextBox templateValueBox12;
    /// <summary>
    /// Sits in the overlay 2 group, but label40 and label44 tie it to overlay 3 as well. groupBox6
    /// holds an X box for overlay 3 and no Y box of its own.
    /// </summary>
    private NumericUpDown SharedOverlayY;
    /// <summary>
    /// Spring is set, so this last status label stretches over whatever width the other three
    /// labels leave in StatusBar.
    /// </summary>
    private ToolStripStatusLabel StatusLabel2;
    private BackgroundWorker backgroundWorker2;
    private CheckBox ReferenceImageCheckBox;
    private CheckBox CaptionBandCheckBox;
    private RadioButton radioButton19;
    private Label label108;
    private DateTimePicker dateTimePicker2;
    private DateTimePicker dateTimePicker3;
    private Label label109;
    private Button button25;
    private CheckBox RotateCheckBox;
    private GroupBox groupBox27;
    private Label label110;
    /// <summary>
    /// Value new decimal(new int[] {20, 0, 0, 65536}) has scale 1, so it is 2.0 seconds. The range
    /// is 0 to 60 with one decimal place.
    /// </summary>
    private NumericUpDown ShutterSecondsBox;
    /// <summary>
    /// Value {10, 0, 0, 65536} works out to 1.0 second, with a range of 0 to 60 in tenths.
    /// </summary>
    private NumericUpDown TestExposureBox;
    private Label label111;
    private CheckBox RoundTensCheck;
    private Label label112;
    private Label label113;
    private Label label114;
    private NumericUpDown ThirdOverlayOpacity;
    private NumericUpDown ThirdOverlayX;
    private System.Windows.Forms.Timer timer5;
    private CheckBox SaveJpegCheckBox;
    private Label label115;
    /// <summary>
    /// Range 0 to 255 with a default of 128.
    /// </summary>
    private NumericUpDown ThresholdBox;
    private Label label116;
    private NumericUpDown ProgramModeLimitBox;
    private CheckBox SaveTimestampedCheckBox;
    private Button button26;
    private BackgroundWorker backgroundWorker3;
    private BackgroundWorker backgroundWorker4;
    private Label label117;
    private TextBox templateValueBox13;
    private CheckBox WebWindCheckBox;
    private BackgroundWorker backgroundWorker5;
    private BackgroundWorker backgroundWorker6;
    private Label label118;
    private Label label119;
    private Label label120;
    private TextBox templateValueBox14;
    private GroupBox groupBox28;
    private Label label121;
    private CheckBox SecondOverlayResize;
    private LinkLabel linkLabel2;
    private Button button27;
    private Label label122;
    private Label label123;
    private TextBox templateValueBox15;
    private TextBox templateValueBox16;
    private TextBox templateValueBox17;
    private TextBox templateValueBox18;
    private TextBox templateValueBox19;
    private Button button28;
    private GroupBox groupBox29;
    private RadioButton radioButton20;
    private RadioButton radioButton21;
    private BackgroundWorker backgroundWorker7;
    private BackgroundWorker backgroundWorker8;
    private BackgroundWorker backgroundWorker9;
    private BackgroundWorker backgroundWorker10;
    private CheckBox SecondaryTempCheck;
    private CheckBox PrefixDateCheckBox;
    private CheckBox PrimaryReadingsCheckBox;
    private Label label124;
    /// <summary>
    /// Value {5, 0, 0, 65536} works out to 0.5, with a range of 0 to 1 in steps of 0.05.
    /// </summary>
    private NumericUpDown CaptionBandOpacity;
    private Label label125;
    private GroupBox groupBox30;
    private Button button29;
    private LinkLabel linkLabel3;
    private Label label126;
    private CheckBox StatusCheck;
    private TextBox templateValueBox20;
    private CheckBox SyncExposureCheckBox;
    private CheckBox ThirdOverlayResize;
    private CheckBox WideCropCheckBox;
    private CheckBox ZoomEnabledCheckBox;
    private CheckBox maskCheckBox;
    private CheckBox replaceCheckBox;
    /// <summary>
    /// Range -45 to 45 degrees in tenths, starting at 0.
    /// </summary>
    private NumericUpDown ZoomAngleBox;
    private Label label127;
    private Label label128;
    private Label label129;
    /// <summary>
    /// Value {10, 0, 0, 65536} works out to 1.0, with a range of 0 to 10 in tenths.
    /// unsharpThresholdBox beside it spans 0 to 255 and starts at 0.
    /// </summary>
    private NumericUpDown sharpenAmountBox;
    private Label label130;
    private GroupBox groupBox31;
    private GroupBox groupBox32;
    private NumericUpDown unsharpThresholdBox;
    private CheckBox sharpenCheckBox;
    private Label label131;
    private CheckBox checkBox41;
    private CheckBox checkBox42;
    private CheckBox checkBox43;
    private GroupBox groupBox33;
    private Label label132;
    private GroupBox groupBox34;
    private CheckBox checkBox44;
    private CheckBox checkBox45;
    private Button button30;
    private LinkLabel linkLabel4;
    private Label label133;
    private CheckBox checkBox46;
    private TextBox templateValueBox21;
    private ToolTip toolTip1;
    private Label label134;
    private Label label135;
    private Label label136;
    private NumericUpDown numericUpDown27;
    private NumericUpDown numericUpDown28;
    private Label label137;
    private BackgroundWorker backgroundWorker11;
    private BackgroundWorker backgroundWorker12;
    private CheckBox checkBox47;
    private Label label138;
    private NumericUpDown numericUpDown29;
    private NumericUpDown numericUpDown30;
    private Label label139;
    private System.Windows.Forms.Timer timer6;
    private Label label140;
    private Label label141;
    private CheckBox checkBox48;
    private CheckBox checkBox49;
    private CheckBox checkBox50;
    private CheckBox checkBox51;
    private CheckBox checkBox52;
    private CheckBox checkBox53;
    private CheckBox checkBox54;
    private CheckBox checkBox55;
    private RadioButton radioButton22;
    private Label label142;
    private NumericUpDown numericUpDown31;
    private NumericUpDown numericUpDown32;
    private NumericUpDown numericUpDown33;
    private NumericUpDown numericUpDown34;
    private Label label143;
    private Label label144;
    private Label label145;
    private CheckBox checkBox56;
    private TextBox templateValueBox22;
    private CheckBox checkBox57;
    private Button button31;
    private TabPage tabPage6;
    private NumericUpDown numericUpDown35;
    private CheckBox checkBox58;
    private Label label146;
    private GroupBox groupBox35;
    private RadioButton radioButton23;
    private RadioButton radioButton24;
    private RadioButton radioButton25;
    private NumericUpDown numericUpDown36;
    private CheckBox checkBox59;
    private CheckBox checkBox60;
    /// <summary>
    /// Starts with the text "COM1".
    /// </summary>
    private TextBox SensorPortBox;
    private Button button32;
    private TrackBar lightnessTrackBar;
    private Label label147;
    private Label label148;
    private Label label149;
    private CheckBox checkBox61;
    private Label label150;
    private TrackBar trackBar12;
    private CheckBox checkBox62;
    private Label label151;
    private Label label152;
    private GroupBox groupBox36;
    private RadioButton radioButton26;
    private RadioButton radioButton27;
    private Label label153;
    private Label label154;
    private Label label155;
    private NumericUpDown numericUpDown37;
    private Label label156;
    private Label label157;
    private CheckBox checkBox63;
    private RadioButton radioButton28;
    private CheckBox checkBox64;
    private CheckBox checkBox65;
    private CheckBox checkBox66;
    private CheckBox checkBox67;
    private GroupBox groupBox37;
    private RadioButton radioButton29;
    private RadioButton radioButton30;
    private CheckBox checkBox68;
    private TextBox textBox42;
    private GroupBox groupBox38;
    private TextBox textBox43;
    private Label label158;
    private TextBox textBox44;
    private Label label159;
    private CheckBox checkBox69;
    private Label label160;
    private Label label161;
    private Label label162;
    private Label label163;
    private Label label164;
    private Label label165;
    private Label label166;
    private Label label167;
    private Label label168;
    private Label label169;
    private Label label170;
    private Label label171;
    private Label label172;
    private Label label173;
    private Label label174;
    private Label label175;
    private Label label176;
    private Label label177;
    private Label label178;
    private Label label179;
    private Label label180;
    private TextBox textBox45;
    private TextBox textBox46;
    private TextBox textBox47;
    private TextBox textBox48;
    private TextBox textBox49;
    private TextBox textBox50;
    private TextBox textBox51;
    private TextBox textBox52;
    private TextBox textBox53;
    private TextBox textBox54;
    private TextBox textBox55;
    private TextBox textBox56;
    private TextBox textBox57;
    private TextBox textBox58;
    private TextBox textBox59;
    private TextBox textBox60;
    private TextBox textBox61;
    private TextBox textBox62;
    private TextBox textBox63;
    private TextBox textBox64;
    private TextBox textBox65;
    private Label label181;
    private TextBox textBox66;
    private TextBox textBox67;
    private Label label182;
    private TabPage tabPage7;
    private CheckBox checkBox70;
    private NumericUpDown numericUpDown38;
    private TextBox textBox68;
    private Button button33;
    private Label label183;
    private NumericUpDown numericUpDown39;
    private Label label184;
    private NumericUpDown numericUpDown40;
    private Label label185;
    private Label label186;
    private Label label187;
    /// <summary>
    /// Public, unlike the other controls, so code outside the class can read or change it. It sits
    /// beside the "Resize to width" check box and ranges from 0 to 4000 with a default of 200.
    /// Minimum is never set, so 0 is allowed. SecondOverlayScale and ThirdOverlayScale are set up
    /// the same way.
    /// </summary>
    public NumericUpDown FirstOverlayScale;
    private CheckBox checkBox71;
    private GroupBox groupBox39;
    private GroupBox groupBox40;
    private Button button34;
    private CheckBox checkBox72;
    private CheckBox checkBox73;
    private Label label188;
    private TextBox textBox69;
    private Label label189;
    private NumericUpDown numericUpDown41;
    public NumericUpDown ThirdOverlayScale;
    private Label label190;
    private Label label191;
    private NumericUpDown numericUpDown42;
    private NumericUpDown numericUpDown43;
    private Label label192;
    private GroupBox groupBox41;
    private Button button35;
    private CheckBox checkBox74;
    private CheckBox checkBox75;
    private Label label193;
    private TextBox textBox70;
    private Label label194;
    private NumericUpDown numericUpDown44;
    public NumericUpDown SecondOverlayScale;
    private Label label195;
    private Label label196;
    private NumericUpDown numericUpDown45;
    private NumericUpDown numericUpDown46;
    private Label label197;
    private System.Windows.Forms.Timer timer7;
    private CheckBox checkBox76;
    private CheckBox checkBox77;
    private Button button36;
    private CheckBox checkBox78;
    private NumericUpDown numericUpDown47;
    private Label label198;
    private CheckBox checkBox79;
    private CheckBox checkBox80;
    private Button button37;
    private GroupBox groupBox42;
    private TrackBar trackBar13;
    private Label label199;
    private Label label200;
    private Label label201;
    private Label label202;
    private Label label203;
    private NumericUpDown numericUpDown48;
    private Label label204;
    private Label label205;
    private BackgroundWorker backgroundWorker13;
    private Button button38;
    private TextBox textBox71;
    private Label label206;
    private CheckBox checkBox81;
    private Button button39;
    private TextBox textBox72;
    private CultureManager cultureManager1;
    private Label label207;
    private NumericUpDown numericUpDown49;
    private Label label208;
    private NumericUpDown numericUpDown50;
    private CheckBox checkBox82;
    private CheckBox checkBox83;
    private System.Windows.Forms.Timer timer8;
    private ToolStripMenuItem toolStripMenuItem7;
    private CheckBox checkBox84;
    private Label label209;
    private Label label210;
    private Button button40;
    private Label label211;
    private Panel panel5;
    private Label label212;
    private Button button41;
    private TextBox textBox73;
    private CheckBox checkBox85;
    private FileSystemWatcher fileSystemWatcher1;
    private NumericUpDown numericUpDown51;
    private Label label213;
    private Button button42;
    private Panel panel6;
    private RadioButton radioButton31;
    private RadioButton radioButton32;
    private Panel panel7;
    private RadioButton radioButton33;
    private RadioButton radioButton34;
    private Label label214;
    private CheckBox checkBox86;
    private Label label215;
    private NumericUpDown numericUpDown52;
    private NumericUpDown numericUpDown53;
    private Label label216;
    private Label label217;
    private Label label218;
    private Label label219;
    private Label label220;
    private Label label221;
    private NumericUpDown numericUpDown54;
    private Label label222;
    private NumericUpDown numericUpDown55;
    private Label label223;
    private Label label224;
    private ToolStripMenuItem toolStripMenuItem8;
    private Label label225;
    private TextBox textBox74;
    private GroupBox groupBox43;
    private Label label226;
    private TextBox textBox75;
    private Label label227;
    private Label label228;
    private GroupBox groupBox44;
    private RadioButton radioButton35;
    private Label label229;
    private RadioButton radioButton36;
    private RadioButton radioButton37;
    private RadioButton radioButton38;
    private RadioButton radioButton39;
    private RadioButton radioButton40;
    private RadioButton radioButton41;
    private NumericUpDown numericUpDown56;

    /// <summary>
    /// Creates the controls, then suspends layout on the containers and calls BeginInit on each
    /// slider and up-down box before setting properties; EndInit runs in reverse order, followed by
    /// ResumeLayout and PerformLayout. BeginInit defers range checks, so the order in which
    /// properties are set cannot clash with default ranges. For example, ThresholdBox's Value of
    /// 128 exceeds a NumericUpDown's default Maximum of 100. tabControl1 is added before MainMenu
    /// and StatusBar because docking starts from the last-added control. That way the strips claim
    /// their edges and the Fill-docked tab control gets the space that remains.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.MainMenu = new System.Windows.Forms.MenuStrip();
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.StatusBar = new System.Windows.Forms.StatusStrip();
        this.LeftStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.ExposureInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.StatusDetailLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.StatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.tabPage4 = new System.Windows.Forms.TabPage();
        this.tabPage5 = new System.Windows.Forms.TabPage();
        this.tabPage6 = new System.Windows.Forms.TabPage();
        this.tabPage7 = new System.Windows.Forms.TabPage();
        this.PreviewGroupBox = new System.Windows.Forms.GroupBox();
        this.PreviewBox = new System.Windows.Forms.PictureBox();
        this.label2 = new System.Windows.Forms.Label();
        this.CameraList = new System.Windows.Forms.ListBox();
        this.StartButton = new System.Windows.Forms.Button();
        this.PauseButton = new System.Windows.Forms.Button();
        this.ResetButton = new System.Windows.Forms.Button();
        this.TestShotButton = new System.Windows.Forms.Button();
        this.StatusLabel = new System.Windows.Forms.Label();
        this.cameraGroup = new System.Windows.Forms.GroupBox();
        this.label3 = new System.Windows.Forms.Label();
        this.ExposureModeTrackBar = new System.Windows.Forms.TrackBar();
        this.label4 = new System.Windows.Forms.Label();
        this.ApertureTrackBar = new System.Windows.Forms.TrackBar();
        this.label5 = new System.Windows.Forms.Label();
        this.BrightnessTrackBar = new System.Windows.Forms.TrackBar();
        this.label6 = new System.Windows.Forms.Label();
        this.ResolutionTrackBar = new System.Windows.Forms.TrackBar();
        this.label7 = new System.Windows.Forms.Label();
        this.PresetTrackBar = new System.Windows.Forms.TrackBar();
        this.label8 = new System.Windows.Forms.Label();
        this.TestExposureBox = new System.Windows.Forms.NumericUpDown();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.ModeAlwaysRadio = new System.Windows.Forms.RadioButton();
        this.ModeExposureRadio = new System.Windows.Forms.RadioButton();
        this.ModeThresholdRadio = new System.Windows.Forms.RadioButton();
        this.ThresholdBox = new System.Windows.Forms.NumericUpDown();
        this.AutoExposureCheckBox = new System.Windows.Forms.CheckBox();
        this.SyncExposureCheckBox = new System.Windows.Forms.CheckBox();
        this.label9 = new System.Windows.Forms.Label();
        this.LongExposureLimitBox = new System.Windows.Forms.NumericUpDown();
        this.label10 = new System.Windows.Forms.Label();
        this.ProgramModeLimitBox = new System.Windows.Forms.NumericUpDown();
        this.label11 = new System.Windows.Forms.Label();
        this.ShutterSecondsBox = new System.Windows.Forms.NumericUpDown();
        this.StackFramesCheckBox = new System.Windows.Forms.CheckBox();
        this.label12 = new System.Windows.Forms.Label();
        this.FrameCountBox = new System.Windows.Forms.NumericUpDown();
        this.ReferenceImageCheckBox = new System.Windows.Forms.CheckBox();
        this.maskCheckBox = new System.Windows.Forms.CheckBox();
        this.label13 = new System.Windows.Forms.Label();
        this.MaskThresholdBox = new System.Windows.Forms.NumericUpDown();
        this.LiveViewCheckBox = new System.Windows.Forms.CheckBox();
        this.label14 = new System.Windows.Forms.Label();
        this.RepeatCountUpDown = new System.Windows.Forms.NumericUpDown();
        this.label15 = new System.Windows.Forms.Label();
        this.RelayNameTextBox = new System.Windows.Forms.TextBox();
        this.label16 = new System.Windows.Forms.Label();
        this.SensorPortBox = new System.Windows.Forms.TextBox();
        this.label17 = new System.Windows.Forms.Label();
        this.sharpenTrackBar = new System.Windows.Forms.TrackBar();
        this.sharpenCheckBox = new System.Windows.Forms.CheckBox();
        this.label18 = new System.Windows.Forms.Label();
        this.sharpenAmountBox = new System.Windows.Forms.NumericUpDown();
        this.label19 = new System.Windows.Forms.Label();
        this.unsharpThresholdBox = new System.Windows.Forms.NumericUpDown();
        this.label20 = new System.Windows.Forms.Label();
        this.exposureTrackBar = new System.Windows.Forms.TrackBar();
        this.label21 = new System.Windows.Forms.Label();
        this.saturationTrackBar = new System.Windows.Forms.TrackBar();
        this.label22 = new System.Windows.Forms.Label();
        this.lightnessTrackBar = new System.Windows.Forms.TrackBar();
        this.WideCropCheckBox = new System.Windows.Forms.CheckBox();
        this.label23 = new System.Windows.Forms.Label();
        this.CropOffsetXBox = new System.Windows.Forms.NumericUpDown();
        this.label24 = new System.Windows.Forms.Label();
        this.CropOffsetYBox = new System.Windows.Forms.NumericUpDown();
        this.ZoomEnabledCheckBox = new System.Windows.Forms.CheckBox();
        this.label25 = new System.Windows.Forms.Label();
        this.ZoomAngleBox = new System.Windows.Forms.NumericUpDown();
        this.RotateCheckBox = new System.Windows.Forms.CheckBox();
        this.label26 = new System.Windows.Forms.Label();
        this.RotationAngleBox = new System.Windows.Forms.NumericUpDown();
        this.label27 = new System.Windows.Forms.Label();
        this.OutputFolderTextBox = new System.Windows.Forms.TextBox();
        this.DateFolderCheckBox = new System.Windows.Forms.CheckBox();
        this.SaveJpegCheckBox = new System.Windows.Forms.CheckBox();
        this.label28 = new System.Windows.Forms.Label();
        this.ResolutionWidthBox = new System.Windows.Forms.NumericUpDown();
        this.label29 = new System.Windows.Forms.Label();
        this.ResolutionHeightBox = new System.Windows.Forms.NumericUpDown();
        this.label30 = new System.Windows.Forms.Label();
        this.QualityTrackBar = new System.Windows.Forms.TrackBar();
        this.SaveTimestampedCheckBox = new System.Windows.Forms.CheckBox();
        this.label31 = new System.Windows.Forms.Label();
        this.ExportQualityTrackBar = new System.Windows.Forms.TrackBar();
        this.ShowPreviewCheckBox = new System.Windows.Forms.CheckBox();
        this.NotifyEveryNCheckBox = new System.Windows.Forms.CheckBox();
        this.NotifyIntervalBox = new System.Windows.Forms.NumericUpDown();
        this.label32 = new System.Windows.Forms.Label();
        this.CommandTextBox = new System.Windows.Forms.TextBox();
        this.OpenHelpWhenDoneCheckBox = new System.Windows.Forms.CheckBox();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.FirstOverlayCheck = new System.Windows.Forms.CheckBox();
        this.label33 = new System.Windows.Forms.Label();
        this.FirstOverlayPath = new System.Windows.Forms.TextBox();
        this.FirstOverlayResize = new System.Windows.Forms.CheckBox();
        this.FirstOverlayScale = new System.Windows.Forms.NumericUpDown();
        this.label34 = new System.Windows.Forms.Label();
        this.FirstOverlayOpacity = new System.Windows.Forms.NumericUpDown();
        this.label35 = new System.Windows.Forms.Label();
        this.FirstOverlayX = new System.Windows.Forms.NumericUpDown();
        this.label36 = new System.Windows.Forms.Label();
        this.FirstOverlayY = new System.Windows.Forms.NumericUpDown();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.SecondOverlayCheck = new System.Windows.Forms.CheckBox();
        this.label37 = new System.Windows.Forms.Label();
        this.SecondOverlayPath = new System.Windows.Forms.TextBox();
        this.SecondOverlayResize = new System.Windows.Forms.CheckBox();
        this.SecondOverlayScale = new System.Windows.Forms.NumericUpDown();
        this.label38 = new System.Windows.Forms.Label();
        this.SecondOverlayOpacity = new System.Windows.Forms.NumericUpDown();
        this.label39 = new System.Windows.Forms.Label();
        this.SecondOverlayX = new System.Windows.Forms.NumericUpDown();
        this.label40 = new System.Windows.Forms.Label();
        this.SharedOverlayY = new System.Windows.Forms.NumericUpDown();
        this.groupBox6 = new System.Windows.Forms.GroupBox();
        this.ThirdOverlayCheck = new System.Windows.Forms.CheckBox();
        this.label41 = new System.Windows.Forms.Label();
        this.ThirdOverlayPath = new System.Windows.Forms.TextBox();
        this.ThirdOverlayResize = new System.Windows.Forms.CheckBox();
        this.ThirdOverlayScale = new System.Windows.Forms.NumericUpDown();
        this.label42 = new System.Windows.Forms.Label();
        this.ThirdOverlayOpacity = new System.Windows.Forms.NumericUpDown();
        this.label43 = new System.Windows.Forms.Label();
        this.ThirdOverlayX = new System.Windows.Forms.NumericUpDown();
        this.label44 = new System.Windows.Forms.Label();
        this.PrefixDateCheckBox = new System.Windows.Forms.CheckBox();
        this.label45 = new System.Windows.Forms.Label();
        this.PrefixBox = new System.Windows.Forms.TextBox();
        this.CustomDateCheck = new System.Windows.Forms.CheckBox();
        this.DateFormatBox = new System.Windows.Forms.TextBox();
        this.label46 = new System.Windows.Forms.Label();
        this.FontNameBox = new System.Windows.Forms.TextBox();
        this.label47 = new System.Windows.Forms.Label();
        this.FontSizeBox = new System.Windows.Forms.TextBox();
        this.groupBox7 = new System.Windows.Forms.GroupBox();
        this.radioButton13 = new System.Windows.Forms.RadioButton();
        this.BlackRadio = new System.Windows.Forms.RadioButton();
        this.RedRadio = new System.Windows.Forms.RadioButton();
        this.YellowRadio = new System.Windows.Forms.RadioButton();
        this.CaptionBandCheckBox = new System.Windows.Forms.CheckBox();
        this.label48 = new System.Windows.Forms.Label();
        this.CaptionBandOpacity = new System.Windows.Forms.NumericUpDown();
        this.IncludeFileCheck = new System.Windows.Forms.CheckBox();
        this.IncludeFilePath = new System.Windows.Forms.TextBox();
        this.PrimaryReadingsCheckBox = new System.Windows.Forms.CheckBox();
        this.SecondaryReadingsCheckBox = new System.Windows.Forms.CheckBox();
        this.label49 = new System.Windows.Forms.Label();
        this.FirstValueBox = new System.Windows.Forms.TextBox();
        this.label50 = new System.Windows.Forms.Label();
        this.SecondValueBox = new System.Windows.Forms.TextBox();
        this.StatusCheck = new System.Windows.Forms.CheckBox();
        this.FtpWeatherCheckBox = new System.Windows.Forms.CheckBox();
        this.WebTemperatureCheckBox = new System.Windows.Forms.CheckBox();
        this.WebWindCheckBox = new System.Windows.Forms.CheckBox();
        this.WebForecastCheckBox = new System.Windows.Forms.CheckBox();
        this.ReportTemperatureCheckBox = new System.Windows.Forms.CheckBox();
        this.WeatherReportCheckBox = new System.Windows.Forms.CheckBox();
        this.ReportRainCheckBox = new System.Windows.Forms.CheckBox();
        this.MetricCheck = new System.Windows.Forms.CheckBox();
        this.SecondaryTempCheck = new System.Windows.Forms.CheckBox();
        this.RoundTensCheck = new System.Windows.Forms.CheckBox();
        this.groupBox8 = new System.Windows.Forms.GroupBox();
        this.ZeroMinuteRadio = new System.Windows.Forms.RadioButton();
        this.OneMinuteRadio = new System.Windows.Forms.RadioButton();
        this.FiveMinuteRadio = new System.Windows.Forms.RadioButton();
        this.TenMinuteRadio = new System.Windows.Forms.RadioButton();
        this.FifteenMinuteRadio = new System.Windows.Forms.RadioButton();
        this.ThirtyMinuteRadio = new System.Windows.Forms.RadioButton();
        this.radioButton14 = new System.Windows.Forms.RadioButton();
        this.label51 = new System.Windows.Forms.Label();
        this.SensorNodeIdBox = new System.Windows.Forms.TextBox();
        this.label52 = new System.Windows.Forms.Label();
        this.remoteFileBox = new System.Windows.Forms.TextBox();
        this.label53 = new System.Windows.Forms.Label();
        this.StationCodeBox = new System.Windows.Forms.TextBox();
        this.button5 = new System.Windows.Forms.Button();
        this.button6 = new System.Windows.Forms.Button();
        this.button7 = new System.Windows.Forms.Button();
        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
        this.linkLabel2 = new System.Windows.Forms.LinkLabel();
        this.replaceCheckBox = new System.Windows.Forms.CheckBox();
        this.label54 = new System.Windows.Forms.Label();
        this.degreeSymbolBox = new System.Windows.Forms.TextBox();
        this.label55 = new System.Windows.Forms.Label();
        this.degreeSuffixBox = new System.Windows.Forms.TextBox();
        this.label56 = new System.Windows.Forms.Label();
        this.templateValueBox1 = new System.Windows.Forms.TextBox();
        this.label57 = new System.Windows.Forms.Label();
        this.templateValueBox2 = new System.Windows.Forms.TextBox();
        this.label58 = new System.Windows.Forms.Label();
        this.templateValueBox3 = new System.Windows.Forms.TextBox();
        this.label59 = new System.Windows.Forms.Label();
        this.templateValueBox4 = new System.Windows.Forms.TextBox();
        this.label60 = new System.Windows.Forms.Label();
        this.templateValueBox5 = new System.Windows.Forms.TextBox();
        this.label61 = new System.Windows.Forms.Label();
        this.templateValueBox6 = new System.Windows.Forms.TextBox();
        this.label62 = new System.Windows.Forms.Label();
        this.templateValueBox7 = new System.Windows.Forms.TextBox();
        this.label63 = new System.Windows.Forms.Label();
        this.templateValueBox8 = new System.Windows.Forms.TextBox();
        this.label64 = new System.Windows.Forms.Label();
        this.templateValueBox9 = new System.Windows.Forms.TextBox();
        this.label65 = new System.Windows.Forms.Label();
        this.templateValueBox10 = new System.Windows.Forms.TextBox();
        this.label66 = new System.Windows.Forms.Label();
        this.templateValueBox11 = new System.Windows.Forms.TextBox();
        this.label67 = new System.Windows.Forms.Label();
        this.templateValueBox12 = new System.Windows.Forms.TextBox();
        this.label68 = new System.Windows.Forms.Label();
        this.templateValueBox13 = new System.Windows.Forms.TextBox();
        this.label69 = new System.Windows.Forms.Label();
        this.templateValueBox14 = new System.Windows.Forms.TextBox();
        this.label70 = new System.Windows.Forms.Label();
        this.templateValueBox15 = new System.Windows.Forms.TextBox();
        this.label71 = new System.Windows.Forms.Label();
        this.templateValueBox16 = new System.Windows.Forms.TextBox();
        this.label72 = new System.Windows.Forms.Label();
        this.templateValueBox17 = new System.Windows.Forms.TextBox();
        this.label73 = new System.Windows.Forms.Label();
        this.templateValueBox18 = new System.Windows.Forms.TextBox();
        this.label74 = new System.Windows.Forms.Label();
        this.templateValueBox19 = new System.Windows.Forms.TextBox();
        this.label75 = new System.Windows.Forms.Label();
        this.templateValueBox20 = new System.Windows.Forms.TextBox();
        this.label76 = new System.Windows.Forms.Label();
        this.templateValueBox21 = new System.Windows.Forms.TextBox();
        this.label77 = new System.Windows.Forms.Label();
        this.templateValueBox22 = new System.Windows.Forms.TextBox();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
        this.tabControl1.SuspendLayout();
        this.MainMenu.SuspendLayout();
        this.StatusBar.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.tabPage3.SuspendLayout();
        this.tabPage4.SuspendLayout();
        this.tabPage5.SuspendLayout();
        this.tabPage6.SuspendLayout();
        this.tabPage7.SuspendLayout();
        this.PreviewGroupBox.SuspendLayout();
        this.cameraGroup.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.groupBox6.SuspendLayout();
        this.groupBox7.SuspendLayout();
        this.groupBox8.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ExposureModeTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ApertureTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResolutionTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PresetTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TestExposureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThresholdBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.LongExposureLimitBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ProgramModeLimitBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ShutterSecondsBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FrameCountBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.MaskThresholdBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RepeatCountUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sharpenTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sharpenAmountBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unsharpThresholdBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.exposureTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.saturationTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lightnessTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CropOffsetXBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CropOffsetYBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ZoomAngleBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RotationAngleBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResolutionWidthBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResolutionHeightBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.QualityTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ExportQualityTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.NotifyIntervalBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayScale)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayOpacity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayX)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayY)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SecondOverlayScale)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SecondOverlayOpacity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SecondOverlayX)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.SharedOverlayY)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThirdOverlayScale)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThirdOverlayOpacity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThirdOverlayX)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CaptionBandOpacity)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Controls.Add(this.tabPage3);
        this.tabControl1.Controls.Add(this.tabPage4);
        this.tabControl1.Controls.Add(this.tabPage5);
        this.tabControl1.Controls.Add(this.tabPage6);
        this.tabControl1.Controls.Add(this.tabPage7);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Location = new System.Drawing.Point(0, 24);
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(800, 514);
        // 
        // MainMenu
        // 
        this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
        this.MainMenu.Location = new System.Drawing.Point(0, 0);
        this.MainMenu.Size = new System.Drawing.Size(800, 24);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Text = "Help";
        this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
        // 
        // StatusBar
        // 
        this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LeftStatusLabel,
            this.ExposureInfoLabel,
            this.StatusDetailLabel,
            this.StatusLabel2});
        this.StatusBar.Location = new System.Drawing.Point(0, 538);
        this.StatusBar.Size = new System.Drawing.Size(800, 22);
        // 
        // LeftStatusLabel
        // 
        this.LeftStatusLabel.Text = "Ready";
        // 
        // ExposureInfoLabel
        // 
        // 
        // StatusDetailLabel
        // 
        // 
        // StatusLabel2
        // 
        this.StatusLabel2.Spring = true;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.PreviewGroupBox);
        this.tabPage1.Controls.Add(this.label2);
        this.tabPage1.Controls.Add(this.CameraList);
        this.tabPage1.Controls.Add(this.StartButton);
        this.tabPage1.Controls.Add(this.PauseButton);
        this.tabPage1.Controls.Add(this.ResetButton);
        this.tabPage1.Controls.Add(this.TestShotButton);
        this.tabPage1.Controls.Add(this.StatusLabel);
        this.tabPage1.Controls.Add(this.cameraGroup);
        this.tabPage1.Controls.Add(this.label6);
        this.tabPage1.Controls.Add(this.ResolutionTrackBar);
        this.tabPage1.Controls.Add(this.label7);
        this.tabPage1.Controls.Add(this.PresetTrackBar);
        this.tabPage1.Controls.Add(this.label8);
        this.tabPage1.Controls.Add(this.TestExposureBox);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Size = new System.Drawing.Size(792, 488);
        this.tabPage1.Text = "Camera";
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.groupBox3);
        this.tabPage2.Controls.Add(this.AutoExposureCheckBox);
        this.tabPage2.Controls.Add(this.SyncExposureCheckBox);
        this.tabPage2.Controls.Add(this.label9);
        this.tabPage2.Controls.Add(this.LongExposureLimitBox);
        this.tabPage2.Controls.Add(this.label10);
        this.tabPage2.Controls.Add(this.ProgramModeLimitBox);
        this.tabPage2.Controls.Add(this.label11);
        this.tabPage2.Controls.Add(this.ShutterSecondsBox);
        this.tabPage2.Controls.Add(this.StackFramesCheckBox);
        this.tabPage2.Controls.Add(this.label12);
        this.tabPage2.Controls.Add(this.FrameCountBox);
        this.tabPage2.Controls.Add(this.ReferenceImageCheckBox);
        this.tabPage2.Controls.Add(this.maskCheckBox);
        this.tabPage2.Controls.Add(this.label13);
        this.tabPage2.Controls.Add(this.MaskThresholdBox);
        this.tabPage2.Controls.Add(this.LiveViewCheckBox);
        this.tabPage2.Controls.Add(this.label14);
        this.tabPage2.Controls.Add(this.RepeatCountUpDown);
        this.tabPage2.Controls.Add(this.label15);
        this.tabPage2.Controls.Add(this.RelayNameTextBox);
        this.tabPage2.Controls.Add(this.label16);
        this.tabPage2.Controls.Add(this.SensorPortBox);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Size = new System.Drawing.Size(792, 488);
        this.tabPage2.Text = "Capture";
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.label17);
        this.tabPage3.Controls.Add(this.sharpenTrackBar);
        this.tabPage3.Controls.Add(this.sharpenCheckBox);
        this.tabPage3.Controls.Add(this.label18);
        this.tabPage3.Controls.Add(this.sharpenAmountBox);
        this.tabPage3.Controls.Add(this.label19);
        this.tabPage3.Controls.Add(this.unsharpThresholdBox);
        this.tabPage3.Controls.Add(this.label20);
        this.tabPage3.Controls.Add(this.exposureTrackBar);
        this.tabPage3.Controls.Add(this.label21);
        this.tabPage3.Controls.Add(this.saturationTrackBar);
        this.tabPage3.Controls.Add(this.label22);
        this.tabPage3.Controls.Add(this.lightnessTrackBar);
        this.tabPage3.Controls.Add(this.WideCropCheckBox);
        this.tabPage3.Controls.Add(this.label23);
        this.tabPage3.Controls.Add(this.CropOffsetXBox);
        this.tabPage3.Controls.Add(this.label24);
        this.tabPage3.Controls.Add(this.CropOffsetYBox);
        this.tabPage3.Controls.Add(this.ZoomEnabledCheckBox);
        this.tabPage3.Controls.Add(this.label25);
        this.tabPage3.Controls.Add(this.ZoomAngleBox);
        this.tabPage3.Controls.Add(this.RotateCheckBox);
        this.tabPage3.Controls.Add(this.label26);
        this.tabPage3.Controls.Add(this.RotationAngleBox);
        this.tabPage3.Location = new System.Drawing.Point(4, 22);
        this.tabPage3.Size = new System.Drawing.Size(792, 488);
        this.tabPage3.Text = "Image";
        // 
        // tabPage4
        // 
        this.tabPage4.Controls.Add(this.label27);
        this.tabPage4.Controls.Add(this.OutputFolderTextBox);
        this.tabPage4.Controls.Add(this.DateFolderCheckBox);
        this.tabPage4.Controls.Add(this.SaveJpegCheckBox);
        this.tabPage4.Controls.Add(this.label28);
        this.tabPage4.Controls.Add(this.ResolutionWidthBox);
        this.tabPage4.Controls.Add(this.label29);
        this.tabPage4.Controls.Add(this.ResolutionHeightBox);
        this.tabPage4.Controls.Add(this.label30);
        this.tabPage4.Controls.Add(this.QualityTrackBar);
        this.tabPage4.Controls.Add(this.SaveTimestampedCheckBox);
        this.tabPage4.Controls.Add(this.label31);
        this.tabPage4.Controls.Add(this.ExportQualityTrackBar);
        this.tabPage4.Controls.Add(this.ShowPreviewCheckBox);
        this.tabPage4.Controls.Add(this.NotifyEveryNCheckBox);
        this.tabPage4.Controls.Add(this.NotifyIntervalBox);
        this.tabPage4.Controls.Add(this.label32);
        this.tabPage4.Controls.Add(this.CommandTextBox);
        this.tabPage4.Controls.Add(this.OpenHelpWhenDoneCheckBox);
        this.tabPage4.Location = new System.Drawing.Point(4, 22);
        this.tabPage4.Size = new System.Drawing.Size(792, 488);
        this.tabPage4.Text = "Save";
        // 
        // tabPage5
        // 
        this.tabPage5.Controls.Add(this.groupBox4);
        this.tabPage5.Controls.Add(this.groupBox5);
        this.tabPage5.Controls.Add(this.groupBox6);
        this.tabPage5.Location = new System.Drawing.Point(4, 22);
        this.tabPage5.Size = new System.Drawing.Size(792, 488);
        this.tabPage5.Text = "Overlays";
        // 
        // tabPage6
        // 
        this.tabPage6.Controls.Add(this.PrefixDateCheckBox);
        this.tabPage6.Controls.Add(this.label45);
        this.tabPage6.Controls.Add(this.PrefixBox);
        this.tabPage6.Controls.Add(this.CustomDateCheck);
        this.tabPage6.Controls.Add(this.DateFormatBox);
        this.tabPage6.Controls.Add(this.label46);
        this.tabPage6.Controls.Add(this.FontNameBox);
        this.tabPage6.Controls.Add(this.label47);
        this.tabPage6.Controls.Add(this.FontSizeBox);
        this.tabPage6.Controls.Add(this.groupBox7);
        this.tabPage6.Controls.Add(this.CaptionBandCheckBox);
        this.tabPage6.Controls.Add(this.label48);
        this.tabPage6.Controls.Add(this.CaptionBandOpacity);
        this.tabPage6.Controls.Add(this.IncludeFileCheck);
        this.tabPage6.Controls.Add(this.IncludeFilePath);
        this.tabPage6.Controls.Add(this.PrimaryReadingsCheckBox);
        this.tabPage6.Controls.Add(this.SecondaryReadingsCheckBox);
        this.tabPage6.Controls.Add(this.label49);
        this.tabPage6.Controls.Add(this.FirstValueBox);
        this.tabPage6.Controls.Add(this.label50);
        this.tabPage6.Controls.Add(this.SecondValueBox);
        this.tabPage6.Controls.Add(this.StatusCheck);
        this.tabPage6.Location = new System.Drawing.Point(4, 22);
        this.tabPage6.Size = new System.Drawing.Size(792, 488);
        this.tabPage6.Text = "Caption";
        // 
        // tabPage7
        // 
        this.tabPage7.Controls.Add(this.FtpWeatherCheckBox);
        this.tabPage7.Controls.Add(this.WebTemperatureCheckBox);
        this.tabPage7.Controls.Add(this.WebWindCheckBox);
        this.tabPage7.Controls.Add(this.WebForecastCheckBox);
        this.tabPage7.Controls.Add(this.ReportTemperatureCheckBox);
        this.tabPage7.Controls.Add(this.WeatherReportCheckBox);
        this.tabPage7.Controls.Add(this.ReportRainCheckBox);
        this.tabPage7.Controls.Add(this.MetricCheck);
        this.tabPage7.Controls.Add(this.SecondaryTempCheck);
        this.tabPage7.Controls.Add(this.RoundTensCheck);
        this.tabPage7.Controls.Add(this.groupBox8);
        this.tabPage7.Controls.Add(this.label51);
        this.tabPage7.Controls.Add(this.SensorNodeIdBox);
        this.tabPage7.Controls.Add(this.label52);
        this.tabPage7.Controls.Add(this.remoteFileBox);
        this.tabPage7.Controls.Add(this.label53);
        this.tabPage7.Controls.Add(this.StationCodeBox);
        this.tabPage7.Controls.Add(this.button5);
        this.tabPage7.Controls.Add(this.button6);
        this.tabPage7.Controls.Add(this.button7);
        this.tabPage7.Controls.Add(this.linkLabel1);
        this.tabPage7.Controls.Add(this.linkLabel2);
        this.tabPage7.Controls.Add(this.replaceCheckBox);
        this.tabPage7.Controls.Add(this.label54);
        this.tabPage7.Controls.Add(this.degreeSymbolBox);
        this.tabPage7.Controls.Add(this.label55);
        this.tabPage7.Controls.Add(this.degreeSuffixBox);
        this.tabPage7.Controls.Add(this.label56);
        this.tabPage7.Controls.Add(this.templateValueBox1);
        this.tabPage7.Controls.Add(this.label57);
        this.tabPage7.Controls.Add(this.templateValueBox2);
        this.tabPage7.Controls.Add(this.label58);
        this.tabPage7.Controls.Add(this.templateValueBox3);
        this.tabPage7.Controls.Add(this.label59);
        this.tabPage7.Controls.Add(this.templateValueBox4);
        this.tabPage7.Controls.Add(this.label60);
        this.tabPage7.Controls.Add(this.templateValueBox5);
        this.tabPage7.Controls.Add(this.label61);
        this.tabPage7.Controls.Add(this.templateValueBox6);
        this.tabPage7.Controls.Add(this.label62);
        this.tabPage7.Controls.Add(this.templateValueBox7);
        this.tabPage7.Controls.Add(this.label63);
        this.tabPage7.Controls.Add(this.templateValueBox8);
        this.tabPage7.Controls.Add(this.label64);
        this.tabPage7.Controls.Add(this.templateValueBox9);
        this.tabPage7.Controls.Add(this.label65);
        this.tabPage7.Controls.Add(this.templateValueBox10);
        this.tabPage7.Controls.Add(this.label66);
        this.tabPage7.Controls.Add(this.templateValueBox11);
        this.tabPage7.Controls.Add(this.label67);
        this.tabPage7.Controls.Add(this.templateValueBox12);
        this.tabPage7.Controls.Add(this.label68);
        this.tabPage7.Controls.Add(this.templateValueBox13);
        this.tabPage7.Controls.Add(this.label69);
        this.tabPage7.Controls.Add(this.templateValueBox14);
        this.tabPage7.Controls.Add(this.label70);
        this.tabPage7.Controls.Add(this.templateValueBox15);
        this.tabPage7.Controls.Add(this.label71);
        this.tabPage7.Controls.Add(this.templateValueBox16);
        this.tabPage7.Controls.Add(this.label72);
        this.tabPage7.Controls.Add(this.templateValueBox17);
        this.tabPage7.Controls.Add(this.label73);
        this.tabPage7.Controls.Add(this.templateValueBox18);
        this.tabPage7.Controls.Add(this.label74);
        this.tabPage7.Controls.Add(this.templateValueBox19);
        this.tabPage7.Controls.Add(this.label75);
        this.tabPage7.Controls.Add(this.templateValueBox20);
        this.tabPage7.Controls.Add(this.label76);
        this.tabPage7.Controls.Add(this.templateValueBox21);
        this.tabPage7.Controls.Add(this.label77);
        this.tabPage7.Controls.Add(this.templateValueBox22);
        this.tabPage7.Location = new System.Drawing.Point(4, 22);
        this.tabPage7.Size = new System.Drawing.Size(792, 488);
        this.tabPage7.Text = "Weather";
        // 
        // PreviewGroupBox
        // 
        this.PreviewGroupBox.Controls.Add(this.PreviewBox);
        this.PreviewGroupBox.Location = new System.Drawing.Point(6, 6);
        this.PreviewGroupBox.Size = new System.Drawing.Size(806, 607);
        this.PreviewGroupBox.Text = "Preview";
        // 
        // PreviewBox
        // 
        this.PreviewBox.Location = new System.Drawing.Point(6, 20);
        this.PreviewBox.Size = new System.Drawing.Size(800, 581);
        this.PreviewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(820, 6);
        this.label2.Text = "Camera:";
        // 
        // CameraList
        // 
        this.CameraList.Location = new System.Drawing.Point(820, 22);
        this.CameraList.Size = new System.Drawing.Size(238, 56);
        // 
        // StartButton
        // 
        this.StartButton.Location = new System.Drawing.Point(820, 84);
        this.StartButton.Size = new System.Drawing.Size(116, 25);
        this.StartButton.Text = "Start";
        this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
        // 
        // PauseButton
        // 
        this.PauseButton.Enabled = false;
        this.PauseButton.Location = new System.Drawing.Point(942, 84);
        this.PauseButton.Size = new System.Drawing.Size(116, 25);
        this.PauseButton.Text = "Pause";
        this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
        // 
        // ResetButton
        // 
        this.ResetButton.Location = new System.Drawing.Point(820, 113);
        this.ResetButton.Size = new System.Drawing.Size(116, 25);
        this.ResetButton.Text = "Reset camera";
        this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
        // 
        // TestShotButton
        // 
        this.TestShotButton.Location = new System.Drawing.Point(942, 113);
        this.TestShotButton.Size = new System.Drawing.Size(116, 25);
        this.TestShotButton.Text = "Test shot";
        this.TestShotButton.Click += new System.EventHandler(this.TestShotButton_Click);
        // 
        // StatusLabel
        // 
        this.StatusLabel.Location = new System.Drawing.Point(820, 144);
        this.StatusLabel.Size = new System.Drawing.Size(238, 30);
        this.StatusLabel.Text = "";
        // 
        // cameraGroup
        // 
        this.cameraGroup.Controls.Add(this.label3);
        this.cameraGroup.Controls.Add(this.ExposureModeTrackBar);
        this.cameraGroup.Controls.Add(this.label4);
        this.cameraGroup.Controls.Add(this.ApertureTrackBar);
        this.cameraGroup.Controls.Add(this.label5);
        this.cameraGroup.Controls.Add(this.BrightnessTrackBar);
        this.cameraGroup.Location = new System.Drawing.Point(820, 176);
        this.cameraGroup.Size = new System.Drawing.Size(238, 164);
        this.cameraGroup.Text = "Camera";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(6, 30);
        this.label3.Text = "Exposure mode";
        // 
        // ExposureModeTrackBar
        // 
        this.ExposureModeTrackBar.Enabled = false;
        this.ExposureModeTrackBar.Location = new System.Drawing.Point(96, 18);
        this.ExposureModeTrackBar.Maximum = 1;
        this.ExposureModeTrackBar.Size = new System.Drawing.Size(136, 45);
        this.ExposureModeTrackBar.Value = 1;
        this.ExposureModeTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CameraTrackBar_MouseUp);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(6, 78);
        this.label4.Text = "Aperture";
        // 
        // ApertureTrackBar
        // 
        this.ApertureTrackBar.Enabled = false;
        this.ApertureTrackBar.Location = new System.Drawing.Point(96, 66);
        this.ApertureTrackBar.Maximum = 110;
        this.ApertureTrackBar.Minimum = 10;
        this.ApertureTrackBar.Size = new System.Drawing.Size(136, 45);
        this.ApertureTrackBar.TickFrequency = 10;
        this.ApertureTrackBar.Value = 28;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(6, 126);
        this.label5.Text = "Brightness";
        // 
        // BrightnessTrackBar
        // 
        this.BrightnessTrackBar.Enabled = false;
        this.BrightnessTrackBar.Location = new System.Drawing.Point(96, 114);
        this.BrightnessTrackBar.Maximum = 100;
        this.BrightnessTrackBar.Size = new System.Drawing.Size(136, 45);
        this.BrightnessTrackBar.TickFrequency = 10;
        this.BrightnessTrackBar.Value = 50;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(826, 358);
        this.label6.Text = "Output size";
        // 
        // ResolutionTrackBar
        // 
        this.ResolutionTrackBar.Enabled = false;
        this.ResolutionTrackBar.Location = new System.Drawing.Point(916, 346);
        this.ResolutionTrackBar.Maximum = 6;
        this.ResolutionTrackBar.Size = new System.Drawing.Size(142, 45);
        this.ResolutionTrackBar.Value = 6;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(826, 404);
        this.label7.Text = "Shot preset";
        // 
        // PresetTrackBar
        // 
        this.PresetTrackBar.Location = new System.Drawing.Point(916, 392);
        this.PresetTrackBar.Maximum = 4;
        this.PresetTrackBar.Size = new System.Drawing.Size(142, 45);
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(826, 447);
        this.label8.Text = "Test exposure (s):";
        // 
        // TestExposureBox
        // 
        this.TestExposureBox.DecimalPlaces = 1;
        this.TestExposureBox.Location = new System.Drawing.Point(974, 444);
        this.TestExposureBox.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
        this.TestExposureBox.Size = new System.Drawing.Size(60, 20);
        this.TestExposureBox.Value = new decimal(new int[] { 10, 0, 0, 65536 });
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.ModeAlwaysRadio);
        this.groupBox3.Controls.Add(this.ModeExposureRadio);
        this.groupBox3.Controls.Add(this.ModeThresholdRadio);
        this.groupBox3.Controls.Add(this.ThresholdBox);
        this.groupBox3.Location = new System.Drawing.Point(6, 6);
        this.groupBox3.Size = new System.Drawing.Size(370, 96);
        this.groupBox3.Text = "Capture mode";
        // 
        // ModeAlwaysRadio
        // 
        this.ModeAlwaysRadio.AutoSize = true;
        this.ModeAlwaysRadio.Checked = true;
        this.ModeAlwaysRadio.Location = new System.Drawing.Point(12, 20);
        this.ModeAlwaysRadio.Text = "Always";
        // 
        // ModeExposureRadio
        // 
        this.ModeExposureRadio.AutoSize = true;
        this.ModeExposureRadio.Location = new System.Drawing.Point(12, 44);
        this.ModeExposureRadio.Text = "Only long exposures";
        // 
        // ModeThresholdRadio
        // 
        this.ModeThresholdRadio.AutoSize = true;
        this.ModeThresholdRadio.Location = new System.Drawing.Point(12, 68);
        this.ModeThresholdRadio.Text = "Only when brightness <=";
        // 
        // ThresholdBox
        // 
        this.ThresholdBox.Location = new System.Drawing.Point(230, 67);
        this.ThresholdBox.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        this.ThresholdBox.Size = new System.Drawing.Size(60, 20);
        this.ThresholdBox.Value = new decimal(new int[] { 128, 0, 0, 0 });
        // 
        // AutoExposureCheckBox
        // 
        this.AutoExposureCheckBox.AutoSize = true;
        this.AutoExposureCheckBox.Location = new System.Drawing.Point(6, 114);
        this.AutoExposureCheckBox.Text = "Switch to long exposure when dark";
        // 
        // SyncExposureCheckBox
        // 
        this.SyncExposureCheckBox.AutoSize = true;
        this.SyncExposureCheckBox.Location = new System.Drawing.Point(6, 138);
        this.SyncExposureCheckBox.Text = "Move the exposure-mode slider too";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(6, 169);
        this.label9.Text = "Long exposure at or below brightness:";
        // 
        // LongExposureLimitBox
        // 
        this.LongExposureLimitBox.Location = new System.Drawing.Point(290, 166);
        this.LongExposureLimitBox.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        this.LongExposureLimitBox.Size = new System.Drawing.Size(60, 20);
        this.LongExposureLimitBox.Value = new decimal(new int[] { 40, 0, 0, 0 });
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(6, 197);
        this.label10.Text = "Back to program mode above brightness:";
        // 
        // ProgramModeLimitBox
        // 
        this.ProgramModeLimitBox.Location = new System.Drawing.Point(290, 194);
        this.ProgramModeLimitBox.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        this.ProgramModeLimitBox.Size = new System.Drawing.Size(60, 20);
        this.ProgramModeLimitBox.Value = new decimal(new int[] { 80, 0, 0, 0 });
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(6, 225);
        this.label11.Text = "Long exposure time (seconds):";
        // 
        // ShutterSecondsBox
        // 
        this.ShutterSecondsBox.DecimalPlaces = 1;
        this.ShutterSecondsBox.Location = new System.Drawing.Point(290, 222);
        this.ShutterSecondsBox.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
        this.ShutterSecondsBox.Size = new System.Drawing.Size(60, 20);
        this.ShutterSecondsBox.Value = new decimal(new int[] { 20, 0, 0, 65536 });
        // 
        // StackFramesCheckBox
        // 
        this.StackFramesCheckBox.AutoSize = true;
        this.StackFramesCheckBox.Location = new System.Drawing.Point(400, 10);
        this.StackFramesCheckBox.Text = "Stack frames (average)";
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Location = new System.Drawing.Point(400, 39);
        this.label12.Text = "Frames to stack:";
        // 
        // FrameCountBox
        // 
        this.FrameCountBox.Location = new System.Drawing.Point(650, 36);
        this.FrameCountBox.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.FrameCountBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.FrameCountBox.Size = new System.Drawing.Size(60, 20);
        this.FrameCountBox.Value = new decimal(new int[] { 3, 0, 0, 0 });
        // 
        // ReferenceImageCheckBox
        // 
        this.ReferenceImageCheckBox.AutoSize = true;
        this.ReferenceImageCheckBox.Location = new System.Drawing.Point(400, 64);
        this.ReferenceImageCheckBox.Text = "Subtract dark frame (last test shot)";
        // 
        // maskCheckBox
        // 
        this.maskCheckBox.AutoSize = true;
        this.maskCheckBox.Location = new System.Drawing.Point(400, 88);
        this.maskCheckBox.Text = "Background mask";
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Location = new System.Drawing.Point(400, 117);
        this.label13.Text = "Mask / difference threshold:";
        // 
        // MaskThresholdBox
        // 
        this.MaskThresholdBox.Location = new System.Drawing.Point(650, 114);
        this.MaskThresholdBox.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        this.MaskThresholdBox.Size = new System.Drawing.Size(60, 20);
        this.MaskThresholdBox.Value = new decimal(new int[] { 30, 0, 0, 0 });
        // 
        // LiveViewCheckBox
        // 
        this.LiveViewCheckBox.AutoSize = true;
        this.LiveViewCheckBox.Location = new System.Drawing.Point(400, 142);
        this.LiveViewCheckBox.Text = "Live view";
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Location = new System.Drawing.Point(400, 171);
        this.label14.Text = "Repeat count:";
        // 
        // RepeatCountUpDown
        // 
        this.RepeatCountUpDown.Location = new System.Drawing.Point(650, 168);
        this.RepeatCountUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
        this.RepeatCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.RepeatCountUpDown.Size = new System.Drawing.Size(60, 20);
        this.RepeatCountUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Location = new System.Drawing.Point(400, 209);
        this.label15.Text = "Relay address:";
        // 
        // RelayNameTextBox
        // 
        this.RelayNameTextBox.Location = new System.Drawing.Point(560, 206);
        this.RelayNameTextBox.Size = new System.Drawing.Size(150, 20);
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new System.Drawing.Point(400, 237);
        this.label16.Text = "Temperature sensor port:";
        // 
        // SensorPortBox
        // 
        this.SensorPortBox.Location = new System.Drawing.Point(560, 234);
        this.SensorPortBox.Size = new System.Drawing.Size(150, 20);
        this.SensorPortBox.Text = "COM1";
        // 
        // label17
        // 
        this.label17.AutoSize = true;
        this.label17.Location = new System.Drawing.Point(6, 18);
        this.label17.Text = "Sharpen (x10, 10 = off):";
        // 
        // sharpenTrackBar
        // 
        this.sharpenTrackBar.Location = new System.Drawing.Point(180, 6);
        this.sharpenTrackBar.Maximum = 30;
        this.sharpenTrackBar.Minimum = 10;
        this.sharpenTrackBar.Size = new System.Drawing.Size(220, 45);
        this.sharpenTrackBar.Value = 10;
        // 
        // sharpenCheckBox
        // 
        this.sharpenCheckBox.AutoSize = true;
        this.sharpenCheckBox.Location = new System.Drawing.Point(6, 58);
        this.sharpenCheckBox.Text = "Unsharp mask instead of kernel";
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Location = new System.Drawing.Point(6, 87);
        this.label18.Text = "Unsharp amount:";
        // 
        // sharpenAmountBox
        // 
        this.sharpenAmountBox.DecimalPlaces = 1;
        this.sharpenAmountBox.Location = new System.Drawing.Point(180, 84);
        this.sharpenAmountBox.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.sharpenAmountBox.Size = new System.Drawing.Size(60, 20);
        this.sharpenAmountBox.Value = new decimal(new int[] { 10, 0, 0, 65536 });
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Location = new System.Drawing.Point(6, 113);
        this.label19.Text = "Unsharp threshold:";
        // 
        // unsharpThresholdBox
        // 
        this.unsharpThresholdBox.Location = new System.Drawing.Point(180, 110);
        this.unsharpThresholdBox.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
        this.unsharpThresholdBox.Size = new System.Drawing.Size(60, 20);
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.Location = new System.Drawing.Point(6, 152);
        this.label20.Text = "Brightness:";
        // 
        // exposureTrackBar
        // 
        this.exposureTrackBar.Location = new System.Drawing.Point(180, 140);
        this.exposureTrackBar.Maximum = 30;
        this.exposureTrackBar.Minimum = -30;
        this.exposureTrackBar.Size = new System.Drawing.Size(220, 45);
        this.exposureTrackBar.TickFrequency = 5;
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.Location = new System.Drawing.Point(6, 202);
        this.label21.Text = "Saturation:";
        // 
        // saturationTrackBar
        // 
        this.saturationTrackBar.Location = new System.Drawing.Point(180, 190);
        this.saturationTrackBar.Maximum = 255;
        this.saturationTrackBar.Minimum = -255;
        this.saturationTrackBar.Size = new System.Drawing.Size(220, 45);
        this.saturationTrackBar.TickFrequency = 51;
        // 
        // label22
        // 
        this.label22.AutoSize = true;
        this.label22.Location = new System.Drawing.Point(6, 252);
        this.label22.Text = "Tint / lighten:";
        // 
        // lightnessTrackBar
        // 
        this.lightnessTrackBar.Location = new System.Drawing.Point(180, 240);
        this.lightnessTrackBar.Maximum = 30;
        this.lightnessTrackBar.Minimum = -30;
        this.lightnessTrackBar.Size = new System.Drawing.Size(220, 45);
        this.lightnessTrackBar.TickFrequency = 5;
        // 
        // WideCropCheckBox
        // 
        this.WideCropCheckBox.AutoSize = true;
        this.WideCropCheckBox.Location = new System.Drawing.Point(430, 10);
        this.WideCropCheckBox.Text = "Wide crop (2048x1152) at output size 0";
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Location = new System.Drawing.Point(430, 39);
        this.label23.Text = "Crop offset X:";
        // 
        // CropOffsetXBox
        // 
        this.CropOffsetXBox.Location = new System.Drawing.Point(590, 36);
        this.CropOffsetXBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        this.CropOffsetXBox.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
        this.CropOffsetXBox.Size = new System.Drawing.Size(70, 20);
        // 
        // label24
        // 
        this.label24.AutoSize = true;
        this.label24.Location = new System.Drawing.Point(430, 65);
        this.label24.Text = "Crop offset Y:";
        // 
        // CropOffsetYBox
        // 
        this.CropOffsetYBox.Location = new System.Drawing.Point(590, 62);
        this.CropOffsetYBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        this.CropOffsetYBox.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
        this.CropOffsetYBox.Size = new System.Drawing.Size(70, 20);
        // 
        // ZoomEnabledCheckBox
        // 
        this.ZoomEnabledCheckBox.AutoSize = true;
        this.ZoomEnabledCheckBox.Location = new System.Drawing.Point(430, 100);
        this.ZoomEnabledCheckBox.Text = "Straighten and zoom";
        // 
        // label25
        // 
        this.label25.AutoSize = true;
        this.label25.Location = new System.Drawing.Point(430, 129);
        this.label25.Text = "Angle (degrees):";
        // 
        // ZoomAngleBox
        // 
        this.ZoomAngleBox.DecimalPlaces = 1;
        this.ZoomAngleBox.Location = new System.Drawing.Point(590, 126);
        this.ZoomAngleBox.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
        this.ZoomAngleBox.Minimum = new decimal(new int[] { 45, 0, 0, -2147483648 });
        this.ZoomAngleBox.Size = new System.Drawing.Size(70, 20);
        // 
        // RotateCheckBox
        // 
        this.RotateCheckBox.AutoSize = true;
        this.RotateCheckBox.Location = new System.Drawing.Point(430, 164);
        this.RotateCheckBox.Text = "Rotate";
        // 
        // label26
        // 
        this.label26.AutoSize = true;
        this.label26.Location = new System.Drawing.Point(430, 193);
        this.label26.Text = "Rotation (degrees):";
        // 
        // RotationAngleBox
        // 
        this.RotationAngleBox.Increment = new decimal(new int[] { 90, 0, 0, 0 });
        this.RotationAngleBox.Location = new System.Drawing.Point(590, 190);
        this.RotationAngleBox.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
        this.RotationAngleBox.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
        this.RotationAngleBox.Size = new System.Drawing.Size(70, 20);
        // 
        // label27
        // 
        this.label27.AutoSize = true;
        this.label27.Location = new System.Drawing.Point(6, 12);
        this.label27.Text = "Output folder:";
        // 
        // OutputFolderTextBox
        // 
        this.OutputFolderTextBox.Location = new System.Drawing.Point(130, 9);
        this.OutputFolderTextBox.Size = new System.Drawing.Size(500, 20);
        this.OutputFolderTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
        // 
        // DateFolderCheckBox
        // 
        this.DateFolderCheckBox.AutoSize = true;
        this.DateFolderCheckBox.Location = new System.Drawing.Point(6, 38);
        this.DateFolderCheckBox.Text = "Save into a folder per day";
        // 
        // SaveJpegCheckBox
        // 
        this.SaveJpegCheckBox.AutoSize = true;
        this.SaveJpegCheckBox.Checked = true;
        this.SaveJpegCheckBox.Location = new System.Drawing.Point(6, 66);
        this.SaveJpegCheckBox.Text = "Save a resized JPEG";
        // 
        // label28
        // 
        this.label28.AutoSize = true;
        this.label28.Location = new System.Drawing.Point(26, 95);
        this.label28.Text = "Width:";
        // 
        // ResolutionWidthBox
        // 
        this.ResolutionWidthBox.Location = new System.Drawing.Point(90, 92);
        this.ResolutionWidthBox.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.ResolutionWidthBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.ResolutionWidthBox.Size = new System.Drawing.Size(70, 20);
        this.ResolutionWidthBox.Value = new decimal(new int[] { 640, 0, 0, 0 });
        // 
        // label29
        // 
        this.label29.AutoSize = true;
        this.label29.Location = new System.Drawing.Point(180, 95);
        this.label29.Text = "Height:";
        // 
        // ResolutionHeightBox
        // 
        this.ResolutionHeightBox.Location = new System.Drawing.Point(240, 92);
        this.ResolutionHeightBox.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.ResolutionHeightBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.ResolutionHeightBox.Size = new System.Drawing.Size(70, 20);
        this.ResolutionHeightBox.Value = new decimal(new int[] { 480, 0, 0, 0 });
        // 
        // label30
        // 
        this.label30.AutoSize = true;
        this.label30.Location = new System.Drawing.Point(6, 134);
        this.label30.Text = "JPEG quality:";
        // 
        // QualityTrackBar
        // 
        this.QualityTrackBar.Location = new System.Drawing.Point(130, 122);
        this.QualityTrackBar.Maximum = 100;
        this.QualityTrackBar.Size = new System.Drawing.Size(250, 45);
        this.QualityTrackBar.TickFrequency = 10;
        this.QualityTrackBar.Value = 85;
        // 
        // SaveTimestampedCheckBox
        // 
        this.SaveTimestampedCheckBox.AutoSize = true;
        this.SaveTimestampedCheckBox.Location = new System.Drawing.Point(6, 174);
        this.SaveTimestampedCheckBox.Text = "Also save a timestamped copy";
        // 
        // label31
        // 
        this.label31.AutoSize = true;
        this.label31.Location = new System.Drawing.Point(6, 212);
        this.label31.Text = "Copy quality:";
        // 
        // ExportQualityTrackBar
        // 
        this.ExportQualityTrackBar.Location = new System.Drawing.Point(130, 200);
        this.ExportQualityTrackBar.Maximum = 100;
        this.ExportQualityTrackBar.Size = new System.Drawing.Size(250, 45);
        this.ExportQualityTrackBar.TickFrequency = 10;
        this.ExportQualityTrackBar.Value = 85;
        // 
        // ShowPreviewCheckBox
        // 
        this.ShowPreviewCheckBox.AutoSize = true;
        this.ShowPreviewCheckBox.Checked = true;
        this.ShowPreviewCheckBox.Location = new System.Drawing.Point(6, 252);
        this.ShowPreviewCheckBox.Text = "Show preview";
        // 
        // NotifyEveryNCheckBox
        // 
        this.NotifyEveryNCheckBox.AutoSize = true;
        this.NotifyEveryNCheckBox.Location = new System.Drawing.Point(6, 282);
        this.NotifyEveryNCheckBox.Text = "Run a command every";
        // 
        // NotifyIntervalBox
        // 
        this.NotifyIntervalBox.Location = new System.Drawing.Point(200, 280);
        this.NotifyIntervalBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        this.NotifyIntervalBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.NotifyIntervalBox.Size = new System.Drawing.Size(60, 20);
        this.NotifyIntervalBox.Value = new decimal(new int[] { 10, 0, 0, 0 });
        // 
        // label32
        // 
        this.label32.AutoSize = true;
        this.label32.Location = new System.Drawing.Point(266, 283);
        this.label32.Text = "captures:";
        // 
        // CommandTextBox
        // 
        this.CommandTextBox.Location = new System.Drawing.Point(340, 280);
        this.CommandTextBox.Size = new System.Drawing.Size(400, 20);
        // 
        // OpenHelpWhenDoneCheckBox
        // 
        this.OpenHelpWhenDoneCheckBox.AutoSize = true;
        this.OpenHelpWhenDoneCheckBox.Location = new System.Drawing.Point(6, 312);
        this.OpenHelpWhenDoneCheckBox.Text = "Open the help page when capturing stops";
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.FirstOverlayCheck);
        this.groupBox4.Controls.Add(this.label33);
        this.groupBox4.Controls.Add(this.FirstOverlayPath);
        this.groupBox4.Controls.Add(this.FirstOverlayResize);
        this.groupBox4.Controls.Add(this.FirstOverlayScale);
        this.groupBox4.Controls.Add(this.label34);
        this.groupBox4.Controls.Add(this.FirstOverlayOpacity);
        this.groupBox4.Controls.Add(this.label35);
        this.groupBox4.Controls.Add(this.FirstOverlayX);
        this.groupBox4.Controls.Add(this.label36);
        this.groupBox4.Controls.Add(this.FirstOverlayY);
        this.groupBox4.Location = new System.Drawing.Point(6, 6);
        this.groupBox4.Size = new System.Drawing.Size(778, 82);
        this.groupBox4.Text = "Overlay 1";
        // 
        // FirstOverlayCheck
        // 
        this.FirstOverlayCheck.AutoSize = true;
        this.FirstOverlayCheck.Location = new System.Drawing.Point(10, 22);
        this.FirstOverlayCheck.Text = "Show overlay 1";
        // 
        // label33
        // 
        this.label33.AutoSize = true;
        this.label33.Location = new System.Drawing.Point(150, 24);
        this.label33.Text = "Image file:";
        // 
        // FirstOverlayPath
        // 
        this.FirstOverlayPath.Location = new System.Drawing.Point(230, 21);
        this.FirstOverlayPath.Size = new System.Drawing.Size(536, 20);
        // 
        // FirstOverlayResize
        // 
        this.FirstOverlayResize.AutoSize = true;
        this.FirstOverlayResize.Location = new System.Drawing.Point(10, 52);
        this.FirstOverlayResize.Text = "Resize to width:";
        // 
        // FirstOverlayScale
        // 
        this.FirstOverlayScale.Location = new System.Drawing.Point(150, 50);
        this.FirstOverlayScale.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.FirstOverlayScale.Size = new System.Drawing.Size(65, 20);
        this.FirstOverlayScale.Value = new decimal(new int[] { 200, 0, 0, 0 });
        // 
        // label34
        // 
        this.label34.AutoSize = true;
        this.label34.Location = new System.Drawing.Point(228, 53);
        this.label34.Text = "Transparency (0 = solid):";
        // 
        // FirstOverlayOpacity
        // 
        this.FirstOverlayOpacity.DecimalPlaces = 2;
        this.FirstOverlayOpacity.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
        this.FirstOverlayOpacity.Location = new System.Drawing.Point(390, 50);
        this.FirstOverlayOpacity.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
        this.FirstOverlayOpacity.Size = new System.Drawing.Size(60, 20);
        // 
        // label35
        // 
        this.label35.AutoSize = true;
        this.label35.Location = new System.Drawing.Point(466, 53);
        this.label35.Text = "X:";
        // 
        // FirstOverlayX
        // 
        this.FirstOverlayX.Location = new System.Drawing.Point(486, 50);
        this.FirstOverlayX.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.FirstOverlayX.Size = new System.Drawing.Size(65, 20);
        // 
        // label36
        // 
        this.label36.AutoSize = true;
        this.label36.Location = new System.Drawing.Point(566, 53);
        this.label36.Text = "Y:";
        // 
        // FirstOverlayY
        // 
        this.FirstOverlayY.Location = new System.Drawing.Point(586, 50);
        this.FirstOverlayY.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.FirstOverlayY.Size = new System.Drawing.Size(65, 20);
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.SecondOverlayCheck);
        this.groupBox5.Controls.Add(this.label37);
        this.groupBox5.Controls.Add(this.SecondOverlayPath);
        this.groupBox5.Controls.Add(this.SecondOverlayResize);
        this.groupBox5.Controls.Add(this.SecondOverlayScale);
        this.groupBox5.Controls.Add(this.label38);
        this.groupBox5.Controls.Add(this.SecondOverlayOpacity);
        this.groupBox5.Controls.Add(this.label39);
        this.groupBox5.Controls.Add(this.SecondOverlayX);
        this.groupBox5.Controls.Add(this.label40);
        this.groupBox5.Controls.Add(this.SharedOverlayY);
        this.groupBox5.Location = new System.Drawing.Point(6, 96);
        this.groupBox5.Size = new System.Drawing.Size(778, 82);
        this.groupBox5.Text = "Overlay 2";
        // 
        // SecondOverlayCheck
        // 
        this.SecondOverlayCheck.AutoSize = true;
        this.SecondOverlayCheck.Location = new System.Drawing.Point(10, 22);
        this.SecondOverlayCheck.Text = "Show overlay 2";
        // 
        // label37
        // 
        this.label37.AutoSize = true;
        this.label37.Location = new System.Drawing.Point(150, 24);
        this.label37.Text = "Image file:";
        // 
        // SecondOverlayPath
        // 
        this.SecondOverlayPath.Location = new System.Drawing.Point(230, 21);
        this.SecondOverlayPath.Size = new System.Drawing.Size(536, 20);
        // 
        // SecondOverlayResize
        // 
        this.SecondOverlayResize.AutoSize = true;
        this.SecondOverlayResize.Location = new System.Drawing.Point(10, 52);
        this.SecondOverlayResize.Text = "Resize to width:";
        // 
        // SecondOverlayScale
        // 
        this.SecondOverlayScale.Location = new System.Drawing.Point(150, 50);
        this.SecondOverlayScale.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.SecondOverlayScale.Size = new System.Drawing.Size(65, 20);
        this.SecondOverlayScale.Value = new decimal(new int[] { 200, 0, 0, 0 });
        // 
        // label38
        // 
        this.label38.AutoSize = true;
        this.label38.Location = new System.Drawing.Point(228, 53);
        this.label38.Text = "Transparency (0 = solid):";
        // 
        // SecondOverlayOpacity
        // 
        this.SecondOverlayOpacity.DecimalPlaces = 2;
        this.SecondOverlayOpacity.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
        this.SecondOverlayOpacity.Location = new System.Drawing.Point(390, 50);
        this.SecondOverlayOpacity.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
        this.SecondOverlayOpacity.Size = new System.Drawing.Size(60, 20);
        // 
        // label39
        // 
        this.label39.AutoSize = true;
        this.label39.Location = new System.Drawing.Point(466, 53);
        this.label39.Text = "X:";
        // 
        // SecondOverlayX
        // 
        this.SecondOverlayX.Location = new System.Drawing.Point(486, 50);
        this.SecondOverlayX.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.SecondOverlayX.Size = new System.Drawing.Size(65, 20);
        // 
        // label40
        // 
        this.label40.AutoSize = true;
        this.label40.Location = new System.Drawing.Point(566, 53);
        this.label40.Text = "Y (also overlay 3):";
        // 
        // SharedOverlayY
        // 
        this.SharedOverlayY.Location = new System.Drawing.Point(690, 50);
        this.SharedOverlayY.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.SharedOverlayY.Size = new System.Drawing.Size(65, 20);
        // 
        // groupBox6
        // 
        this.groupBox6.Controls.Add(this.ThirdOverlayCheck);
        this.groupBox6.Controls.Add(this.label41);
        this.groupBox6.Controls.Add(this.ThirdOverlayPath);
        this.groupBox6.Controls.Add(this.ThirdOverlayResize);
        this.groupBox6.Controls.Add(this.ThirdOverlayScale);
        this.groupBox6.Controls.Add(this.label42);
        this.groupBox6.Controls.Add(this.ThirdOverlayOpacity);
        this.groupBox6.Controls.Add(this.label43);
        this.groupBox6.Controls.Add(this.ThirdOverlayX);
        this.groupBox6.Controls.Add(this.label44);
        this.groupBox6.Location = new System.Drawing.Point(6, 186);
        this.groupBox6.Size = new System.Drawing.Size(778, 82);
        this.groupBox6.Text = "Overlay 3";
        // 
        // ThirdOverlayCheck
        // 
        this.ThirdOverlayCheck.AutoSize = true;
        this.ThirdOverlayCheck.Location = new System.Drawing.Point(10, 22);
        this.ThirdOverlayCheck.Text = "Show overlay 3";
        // 
        // label41
        // 
        this.label41.AutoSize = true;
        this.label41.Location = new System.Drawing.Point(150, 24);
        this.label41.Text = "Image file:";
        // 
        // ThirdOverlayPath
        // 
        this.ThirdOverlayPath.Location = new System.Drawing.Point(230, 21);
        this.ThirdOverlayPath.Size = new System.Drawing.Size(536, 20);
        // 
        // ThirdOverlayResize
        // 
        this.ThirdOverlayResize.AutoSize = true;
        this.ThirdOverlayResize.Location = new System.Drawing.Point(10, 52);
        this.ThirdOverlayResize.Text = "Resize to width:";
        // 
        // ThirdOverlayScale
        // 
        this.ThirdOverlayScale.Location = new System.Drawing.Point(150, 50);
        this.ThirdOverlayScale.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.ThirdOverlayScale.Size = new System.Drawing.Size(65, 20);
        this.ThirdOverlayScale.Value = new decimal(new int[] { 200, 0, 0, 0 });
        // 
        // label42
        // 
        this.label42.AutoSize = true;
        this.label42.Location = new System.Drawing.Point(228, 53);
        this.label42.Text = "Transparency (0 = solid):";
        // 
        // ThirdOverlayOpacity
        // 
        this.ThirdOverlayOpacity.DecimalPlaces = 2;
        this.ThirdOverlayOpacity.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
        this.ThirdOverlayOpacity.Location = new System.Drawing.Point(390, 50);
        this.ThirdOverlayOpacity.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
        this.ThirdOverlayOpacity.Size = new System.Drawing.Size(60, 20);
        // 
        // label43
        // 
        this.label43.AutoSize = true;
        this.label43.Location = new System.Drawing.Point(466, 53);
        this.label43.Text = "X:";
        // 
        // ThirdOverlayX
        // 
        this.ThirdOverlayX.Location = new System.Drawing.Point(486, 50);
        this.ThirdOverlayX.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.ThirdOverlayX.Size = new System.Drawing.Size(65, 20);
        // 
        // label44
        // 
        this.label44.AutoSize = true;
        this.label44.Location = new System.Drawing.Point(566, 53);
        this.label44.Text = "Y: shared with overlay 2";
        // 
        // PrefixDateCheckBox
        // 
        this.PrefixDateCheckBox.AutoSize = true;
        this.PrefixDateCheckBox.Location = new System.Drawing.Point(6, 10);
        this.PrefixDateCheckBox.Text = "Caption with prefix and date";
        // 
        // label45
        // 
        this.label45.AutoSize = true;
        this.label45.Location = new System.Drawing.Point(6, 39);
        this.label45.Text = "Prefix:";
        // 
        // PrefixBox
        // 
        this.PrefixBox.Location = new System.Drawing.Point(180, 36);
        this.PrefixBox.Size = new System.Drawing.Size(220, 20);
        // 
        // CustomDateCheck
        // 
        this.CustomDateCheck.AutoSize = true;
        this.CustomDateCheck.Location = new System.Drawing.Point(6, 64);
        this.CustomDateCheck.Text = "Custom date format:";
        // 
        // DateFormatBox
        // 
        this.DateFormatBox.Location = new System.Drawing.Point(180, 62);
        this.DateFormatBox.Size = new System.Drawing.Size(220, 20);
        this.DateFormatBox.Text = "yyyy-MM-dd HH:mm";
        // 
        // label46
        // 
        this.label46.AutoSize = true;
        this.label46.Location = new System.Drawing.Point(6, 93);
        this.label46.Text = "Font:";
        // 
        // FontNameBox
        // 
        this.FontNameBox.Location = new System.Drawing.Point(180, 90);
        this.FontNameBox.Size = new System.Drawing.Size(140, 20);
        this.FontNameBox.Text = "Arial";
        // 
        // label47
        // 
        this.label47.AutoSize = true;
        this.label47.Location = new System.Drawing.Point(330, 93);
        this.label47.Text = "Size:";
        // 
        // FontSizeBox
        // 
        this.FontSizeBox.Location = new System.Drawing.Point(370, 90);
        this.FontSizeBox.Size = new System.Drawing.Size(30, 20);
        this.FontSizeBox.Text = "12";
        // 
        // groupBox7
        // 
        this.groupBox7.Controls.Add(this.radioButton13);
        this.groupBox7.Controls.Add(this.BlackRadio);
        this.groupBox7.Controls.Add(this.RedRadio);
        this.groupBox7.Controls.Add(this.YellowRadio);
        this.groupBox7.Location = new System.Drawing.Point(440, 6);
        this.groupBox7.Size = new System.Drawing.Size(180, 118);
        this.groupBox7.Text = "Text colour";
        // 
        // radioButton13
        // 
        this.radioButton13.AutoSize = true;
        this.radioButton13.Checked = true;
        this.radioButton13.Location = new System.Drawing.Point(12, 20);
        this.radioButton13.Text = "White";
        // 
        // BlackRadio
        // 
        this.BlackRadio.AutoSize = true;
        this.BlackRadio.Location = new System.Drawing.Point(12, 43);
        this.BlackRadio.Text = "Black";
        // 
        // RedRadio
        // 
        this.RedRadio.AutoSize = true;
        this.RedRadio.Location = new System.Drawing.Point(12, 66);
        this.RedRadio.Text = "Red";
        // 
        // YellowRadio
        // 
        this.YellowRadio.AutoSize = true;
        this.YellowRadio.Location = new System.Drawing.Point(12, 89);
        this.YellowRadio.Text = "Yellow";
        // 
        // CaptionBandCheckBox
        // 
        this.CaptionBandCheckBox.AutoSize = true;
        this.CaptionBandCheckBox.Location = new System.Drawing.Point(6, 130);
        this.CaptionBandCheckBox.Text = "Dark band behind caption";
        // 
        // label48
        // 
        this.label48.AutoSize = true;
        this.label48.Location = new System.Drawing.Point(6, 159);
        this.label48.Text = "Band transparency (0..1):";
        // 
        // CaptionBandOpacity
        // 
        this.CaptionBandOpacity.DecimalPlaces = 2;
        this.CaptionBandOpacity.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
        this.CaptionBandOpacity.Location = new System.Drawing.Point(180, 156);
        this.CaptionBandOpacity.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
        this.CaptionBandOpacity.Size = new System.Drawing.Size(60, 20);
        this.CaptionBandOpacity.Value = new decimal(new int[] { 5, 0, 0, 65536 });
        // 
        // IncludeFileCheck
        // 
        this.IncludeFileCheck.AutoSize = true;
        this.IncludeFileCheck.Location = new System.Drawing.Point(6, 192);
        this.IncludeFileCheck.Text = "Include text from file:";
        // 
        // IncludeFilePath
        // 
        this.IncludeFilePath.Location = new System.Drawing.Point(180, 190);
        this.IncludeFilePath.Size = new System.Drawing.Size(440, 20);
        // 
        // PrimaryReadingsCheckBox
        // 
        this.PrimaryReadingsCheckBox.AutoSize = true;
        this.PrimaryReadingsCheckBox.Location = new System.Drawing.Point(6, 226);
        this.PrimaryReadingsCheckBox.Text = "Primary sensor readings";
        // 
        // SecondaryReadingsCheckBox
        // 
        this.SecondaryReadingsCheckBox.AutoSize = true;
        this.SecondaryReadingsCheckBox.Location = new System.Drawing.Point(6, 250);
        this.SecondaryReadingsCheckBox.Text = "Secondary sensor readings";
        // 
        // label49
        // 
        this.label49.AutoSize = true;
        this.label49.Location = new System.Drawing.Point(6, 281);
        this.label49.Text = "Text before first value:";
        // 
        // FirstValueBox
        // 
        this.FirstValueBox.Location = new System.Drawing.Point(180, 278);
        this.FirstValueBox.Size = new System.Drawing.Size(150, 20);
        // 
        // label50
        // 
        this.label50.AutoSize = true;
        this.label50.Location = new System.Drawing.Point(6, 307);
        this.label50.Text = "Text before second value:";
        // 
        // SecondValueBox
        // 
        this.SecondValueBox.Location = new System.Drawing.Point(180, 304);
        this.SecondValueBox.Size = new System.Drawing.Size(150, 20);
        // 
        // StatusCheck
        // 
        this.StatusCheck.AutoSize = true;
        this.StatusCheck.Location = new System.Drawing.Point(6, 336);
        this.StatusCheck.Text = "Keep the status bar note";
        // 
        // FtpWeatherCheckBox
        // 
        this.FtpWeatherCheckBox.AutoSize = true;
        this.FtpWeatherCheckBox.Location = new System.Drawing.Point(6, 6);
        this.FtpWeatherCheckBox.Text = "FTP weather text";
        // 
        // WebTemperatureCheckBox
        // 
        this.WebTemperatureCheckBox.AutoSize = true;
        this.WebTemperatureCheckBox.Location = new System.Drawing.Point(6, 28);
        this.WebTemperatureCheckBox.Text = "Web: temperature";
        // 
        // WebWindCheckBox
        // 
        this.WebWindCheckBox.AutoSize = true;
        this.WebWindCheckBox.Location = new System.Drawing.Point(6, 50);
        this.WebWindCheckBox.Text = "Web: wind";
        // 
        // WebForecastCheckBox
        // 
        this.WebForecastCheckBox.AutoSize = true;
        this.WebForecastCheckBox.Location = new System.Drawing.Point(6, 72);
        this.WebForecastCheckBox.Text = "Web: forecast";
        // 
        // ReportTemperatureCheckBox
        // 
        this.ReportTemperatureCheckBox.AutoSize = true;
        this.ReportTemperatureCheckBox.Location = new System.Drawing.Point(6, 94);
        this.ReportTemperatureCheckBox.Text = "Report: temperature";
        // 
        // WeatherReportCheckBox
        // 
        this.WeatherReportCheckBox.AutoSize = true;
        this.WeatherReportCheckBox.Location = new System.Drawing.Point(6, 116);
        this.WeatherReportCheckBox.Text = "Weather report";
        // 
        // ReportRainCheckBox
        // 
        this.ReportRainCheckBox.AutoSize = true;
        this.ReportRainCheckBox.Location = new System.Drawing.Point(6, 138);
        this.ReportRainCheckBox.Text = "Report: rain";
        // 
        // MetricCheck
        // 
        this.MetricCheck.AutoSize = true;
        this.MetricCheck.Location = new System.Drawing.Point(6, 160);
        this.MetricCheck.Text = "Metric units";
        // 
        // SecondaryTempCheck
        // 
        this.SecondaryTempCheck.AutoSize = true;
        this.SecondaryTempCheck.Location = new System.Drawing.Point(6, 182);
        this.SecondaryTempCheck.Text = "Report: second temperature";
        // 
        // RoundTensCheck
        // 
        this.RoundTensCheck.AutoSize = true;
        this.RoundTensCheck.Location = new System.Drawing.Point(6, 204);
        this.RoundTensCheck.Text = "Round wind speed in tens";
        // 
        // groupBox8
        // 
        this.groupBox8.Controls.Add(this.ZeroMinuteRadio);
        this.groupBox8.Controls.Add(this.OneMinuteRadio);
        this.groupBox8.Controls.Add(this.FiveMinuteRadio);
        this.groupBox8.Controls.Add(this.TenMinuteRadio);
        this.groupBox8.Controls.Add(this.FifteenMinuteRadio);
        this.groupBox8.Controls.Add(this.ThirtyMinuteRadio);
        this.groupBox8.Controls.Add(this.radioButton14);
        this.groupBox8.Location = new System.Drawing.Point(210, 6);
        this.groupBox8.Size = new System.Drawing.Size(170, 190);
        this.groupBox8.Text = "Fetch at most every";
        // 
        // ZeroMinuteRadio
        // 
        this.ZeroMinuteRadio.AutoSize = true;
        this.ZeroMinuteRadio.Location = new System.Drawing.Point(12, 20);
        this.ZeroMinuteRadio.Text = "0 min";
        // 
        // OneMinuteRadio
        // 
        this.OneMinuteRadio.AutoSize = true;
        this.OneMinuteRadio.Location = new System.Drawing.Point(12, 43);
        this.OneMinuteRadio.Text = "1 min";
        // 
        // FiveMinuteRadio
        // 
        this.FiveMinuteRadio.AutoSize = true;
        this.FiveMinuteRadio.Checked = true;
        this.FiveMinuteRadio.Location = new System.Drawing.Point(12, 66);
        this.FiveMinuteRadio.Text = "5 min";
        // 
        // TenMinuteRadio
        // 
        this.TenMinuteRadio.AutoSize = true;
        this.TenMinuteRadio.Location = new System.Drawing.Point(12, 89);
        this.TenMinuteRadio.Text = "10 min";
        // 
        // FifteenMinuteRadio
        // 
        this.FifteenMinuteRadio.AutoSize = true;
        this.FifteenMinuteRadio.Location = new System.Drawing.Point(12, 112);
        this.FifteenMinuteRadio.Text = "15 min";
        // 
        // ThirtyMinuteRadio
        // 
        this.ThirtyMinuteRadio.AutoSize = true;
        this.ThirtyMinuteRadio.Location = new System.Drawing.Point(12, 135);
        this.ThirtyMinuteRadio.Text = "30 min";
        // 
        // radioButton14
        // 
        this.radioButton14.AutoSize = true;
        this.radioButton14.Location = new System.Drawing.Point(12, 158);
        this.radioButton14.Text = "60 min";
        // 
        // label51
        // 
        this.label51.AutoSize = true;
        this.label51.Location = new System.Drawing.Point(404, 9);
        this.label51.Text = "Sensor node id:";
        // 
        // SensorNodeIdBox
        // 
        this.SensorNodeIdBox.Location = new System.Drawing.Point(524, 6);
        this.SensorNodeIdBox.Size = new System.Drawing.Size(150, 20);
        // 
        // label52
        // 
        this.label52.AutoSize = true;
        this.label52.Location = new System.Drawing.Point(404, 35);
        this.label52.Text = "FTP file name:";
        // 
        // remoteFileBox
        // 
        this.remoteFileBox.Location = new System.Drawing.Point(524, 32);
        this.remoteFileBox.Size = new System.Drawing.Size(150, 20);
        // 
        // label53
        // 
        this.label53.AutoSize = true;
        this.label53.Location = new System.Drawing.Point(404, 61);
        this.label53.Text = "Station code:";
        // 
        // StationCodeBox
        // 
        this.StationCodeBox.Location = new System.Drawing.Point(524, 58);
        this.StationCodeBox.Size = new System.Drawing.Size(150, 20);
        // 
        // button5
        // 
        this.button5.Location = new System.Drawing.Point(404, 88);
        this.button5.Size = new System.Drawing.Size(90, 25);
        this.button5.Text = "Test web";
        this.button5.Click += new System.EventHandler(this.OnTestWebClick);
        // 
        // button6
        // 
        this.button6.Location = new System.Drawing.Point(500, 88);
        this.button6.Size = new System.Drawing.Size(90, 25);
        this.button6.Text = "Test FTP";
        this.button6.Click += new System.EventHandler(this.OnTestFtpClick);
        // 
        // button7
        // 
        this.button7.Location = new System.Drawing.Point(596, 88);
        this.button7.Size = new System.Drawing.Size(90, 25);
        this.button7.Text = "Test report";
        this.button7.Click += new System.EventHandler(this.OnTestReportClick);
        // 
        // linkLabel1
        // 
        this.linkLabel1.AutoSize = true;
        this.linkLabel1.Location = new System.Drawing.Point(404, 124);
        this.linkLabel1.Text = "Homepage";
        this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenHomepageLink);
        // 
        // linkLabel2
        // 
        this.linkLabel2.AutoSize = true;
        this.linkLabel2.Location = new System.Drawing.Point(490, 124);
        this.linkLabel2.Text = "Source";
        this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenSourceLink);
        // 
        // replaceCheckBox
        // 
        this.replaceCheckBox.AutoSize = true;
        this.replaceCheckBox.Location = new System.Drawing.Point(6, 234);
        this.replaceCheckBox.Text = "Replace tokens in the web and FTP text:";
        // 
        // label54
        // 
        this.label54.AutoSize = true;
        this.label54.Location = new System.Drawing.Point(6, 265);
        this.label54.Text = "C2";
        // 
        // degreeSymbolBox
        // 
        this.degreeSymbolBox.Location = new System.Drawing.Point(90, 262);
        this.degreeSymbolBox.Size = new System.Drawing.Size(100, 20);
        // 
        // label55
        // 
        this.label55.AutoSize = true;
        this.label55.Location = new System.Drawing.Point(202, 265);
        this.label55.Text = "TW";
        // 
        // degreeSuffixBox
        // 
        this.degreeSuffixBox.Location = new System.Drawing.Point(286, 262);
        this.degreeSuffixBox.Size = new System.Drawing.Size(100, 20);
        // 
        // label56
        // 
        this.label56.AutoSize = true;
        this.label56.Location = new System.Drawing.Point(398, 265);
        this.label56.Text = "d";
        // 
        // templateValueBox1
        // 
        this.templateValueBox1.Location = new System.Drawing.Point(482, 262);
        this.templateValueBox1.Size = new System.Drawing.Size(100, 20);
        // 
        // label57
        // 
        this.label57.AutoSize = true;
        this.label57.Location = new System.Drawing.Point(594, 265);
        this.label57.Text = "h";
        // 
        // templateValueBox2
        // 
        this.templateValueBox2.Location = new System.Drawing.Point(678, 262);
        this.templateValueBox2.Size = new System.Drawing.Size(100, 20);
        // 
        // label58
        // 
        this.label58.AutoSize = true;
        this.label58.Location = new System.Drawing.Point(6, 291);
        this.label58.Text = "m";
        // 
        // templateValueBox3
        // 
        this.templateValueBox3.Location = new System.Drawing.Point(90, 288);
        this.templateValueBox3.Size = new System.Drawing.Size(100, 20);
        // 
        // label59
        // 
        this.label59.AutoSize = true;
        this.label59.Location = new System.Drawing.Point(202, 291);
        this.label59.Text = "s";
        // 
        // templateValueBox4
        // 
        this.templateValueBox4.Location = new System.Drawing.Point(286, 288);
        this.templateValueBox4.Size = new System.Drawing.Size(100, 20);
        // 
        // label60
        // 
        this.label60.AutoSize = true;
        this.label60.Location = new System.Drawing.Point(398, 291);
        this.label60.Text = "ss";
        // 
        // templateValueBox5
        // 
        this.templateValueBox5.Location = new System.Drawing.Point(482, 288);
        this.templateValueBox5.Size = new System.Drawing.Size(100, 20);
        // 
        // label61
        // 
        this.label61.AutoSize = true;
        this.label61.Location = new System.Drawing.Point(594, 291);
        this.label61.Text = "mms";
        // 
        // templateValueBox6
        // 
        this.templateValueBox6.Location = new System.Drawing.Point(678, 288);
        this.templateValueBox6.Size = new System.Drawing.Size(100, 20);
        // 
        // label62
        // 
        this.label62.AutoSize = true;
        this.label62.Location = new System.Drawing.Point(6, 317);
        this.label62.Text = "ms";
        // 
        // templateValueBox7
        // 
        this.templateValueBox7.Location = new System.Drawing.Point(90, 314);
        this.templateValueBox7.Size = new System.Drawing.Size(100, 20);
        // 
        // label63
        // 
        this.label63.AutoSize = true;
        this.label63.Location = new System.Drawing.Point(202, 317);
        this.label63.Text = "mss";
        // 
        // templateValueBox8
        // 
        this.templateValueBox8.Location = new System.Drawing.Point(286, 314);
        this.templateValueBox8.Size = new System.Drawing.Size(100, 20);
        // 
        // label64
        // 
        this.label64.AutoSize = true;
        this.label64.Location = new System.Drawing.Point(398, 317);
        this.label64.Text = "6";
        // 
        // templateValueBox9
        // 
        this.templateValueBox9.Location = new System.Drawing.Point(482, 314);
        this.templateValueBox9.Size = new System.Drawing.Size(100, 20);
        // 
        // label65
        // 
        this.label65.AutoSize = true;
        this.label65.Location = new System.Drawing.Point(594, 317);
        this.label65.Text = "7";
        // 
        // templateValueBox10
        // 
        this.templateValueBox10.Location = new System.Drawing.Point(678, 314);
        this.templateValueBox10.Size = new System.Drawing.Size(100, 20);
        // 
        // label66
        // 
        this.label66.AutoSize = true;
        this.label66.Location = new System.Drawing.Point(6, 343);
        this.label66.Text = "8";
        // 
        // templateValueBox11
        // 
        this.templateValueBox11.Location = new System.Drawing.Point(90, 340);
        this.templateValueBox11.Size = new System.Drawing.Size(100, 20);
        // 
        // label67
        // 
        this.label67.AutoSize = true;
        this.label67.Location = new System.Drawing.Point(202, 343);
        this.label67.Text = "9";
        // 
        // templateValueBox12
        // 
        this.templateValueBox12.Location = new System.Drawing.Point(286, 340);
        this.templateValueBox12.Size = new System.Drawing.Size(100, 20);
        // 
        // label68
        // 
        this.label68.AutoSize = true;
        this.label68.Location = new System.Drawing.Point(398, 343);
        this.label68.Text = "TN";
        // 
        // templateValueBox13
        // 
        this.templateValueBox13.Location = new System.Drawing.Point(482, 340);
        this.templateValueBox13.Size = new System.Drawing.Size(100, 20);
        // 
        // label69
        // 
        this.label69.AutoSize = true;
        this.label69.Location = new System.Drawing.Point(594, 343);
        this.label69.Text = ResourceStrings.LookupString(-1065950857);
        // 
        // templateValueBox14
        // 
        this.templateValueBox14.Location = new System.Drawing.Point(678, 340);
        this.templateValueBox14.Size = new System.Drawing.Size(100, 20);
        // 
        // label70
        // 
        this.label70.AutoSize = true;
        this.label70.Location = new System.Drawing.Point(6, 369);
        this.label70.Text = ResourceStrings.LookupString(-1065950854);
        // 
        // templateValueBox15
        // 
        this.templateValueBox15.Location = new System.Drawing.Point(90, 366);
        this.templateValueBox15.Size = new System.Drawing.Size(100, 20);
        // 
        // label71
        // 
        this.label71.AutoSize = true;
        this.label71.Location = new System.Drawing.Point(202, 369);
        this.label71.Text = ResourceStrings.LookupString(-1065950866);
        // 
        // templateValueBox16
        // 
        this.templateValueBox16.Location = new System.Drawing.Point(286, 366);
        this.templateValueBox16.Size = new System.Drawing.Size(100, 20);
        // 
        // label72
        // 
        this.label72.AutoSize = true;
        this.label72.Location = new System.Drawing.Point(398, 369);
        this.label72.Text = "C";
        // 
        // templateValueBox17
        // 
        this.templateValueBox17.Location = new System.Drawing.Point(482, 366);
        this.templateValueBox17.Size = new System.Drawing.Size(100, 20);
        // 
        // label73
        // 
        this.label73.AutoSize = true;
        this.label73.Location = new System.Drawing.Point(594, 369);
        this.label73.Text = "C3";
        // 
        // templateValueBox18
        // 
        this.templateValueBox18.Location = new System.Drawing.Point(678, 366);
        this.templateValueBox18.Size = new System.Drawing.Size(100, 20);
        // 
        // label74
        // 
        this.label74.AutoSize = true;
        this.label74.Location = new System.Drawing.Point(6, 395);
        this.label74.Text = "C4";
        // 
        // templateValueBox19
        // 
        this.templateValueBox19.Location = new System.Drawing.Point(90, 392);
        this.templateValueBox19.Size = new System.Drawing.Size(100, 20);
        // 
        // label75
        // 
        this.label75.AutoSize = true;
        this.label75.Location = new System.Drawing.Point(202, 395);
        this.label75.Text = "Y";
        // 
        // templateValueBox20
        // 
        this.templateValueBox20.Location = new System.Drawing.Point(286, 392);
        this.templateValueBox20.Size = new System.Drawing.Size(100, 20);
        // 
        // label76
        // 
        this.label76.AutoSize = true;
        this.label76.Location = new System.Drawing.Point(398, 395);
        this.label76.Text = "mth";
        // 
        // templateValueBox21
        // 
        this.templateValueBox21.Location = new System.Drawing.Point(482, 392);
        this.templateValueBox21.Size = new System.Drawing.Size(100, 20);
        // 
        // label77
        // 
        this.label77.AutoSize = true;
        this.label77.Location = new System.Drawing.Point(594, 395);
        this.label77.Text = "5 / msb";
        // 
        // templateValueBox22
        // 
        this.templateValueBox22.Location = new System.Drawing.Point(678, 392);
        this.templateValueBox22.Size = new System.Drawing.Size(100, 20);
        // 
        // timer1
        // 
        this.timer1.Interval = 5000;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // serialPort1
        // 
        this.serialPort1.ReadTimeout = 2000;
        // 
        // CameraCaptureForm
        // 
        this.ClientSize = new System.Drawing.Size(1074, 560);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.MainMenu);
        this.Controls.Add(this.StatusBar);
        this.MainMenuStrip = this.MainMenu;
        this.Text = "Webcam Station";
        ((System.ComponentModel.ISupportInitialize)(this.CaptionBandOpacity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThirdOverlayX)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThirdOverlayOpacity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThirdOverlayScale)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SharedOverlayY)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SecondOverlayX)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SecondOverlayOpacity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.SecondOverlayScale)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayY)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayX)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayOpacity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstOverlayScale)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.NotifyIntervalBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ExportQualityTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.QualityTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResolutionHeightBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResolutionWidthBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RotationAngleBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ZoomAngleBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CropOffsetYBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CropOffsetXBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lightnessTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.saturationTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.exposureTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unsharpThresholdBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sharpenAmountBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sharpenTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RepeatCountUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.MaskThresholdBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FrameCountBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ShutterSecondsBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ProgramModeLimitBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.LongExposureLimitBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThresholdBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TestExposureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PresetTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResolutionTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ApertureTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ExposureModeTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).EndInit();
        this.tabControl1.ResumeLayout(false);
        this.MainMenu.ResumeLayout(false);
        this.MainMenu.PerformLayout();
        this.StatusBar.ResumeLayout(false);
        this.StatusBar.PerformLayout();
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.tabPage3.ResumeLayout(false);
        this.tabPage3.PerformLayout();
        this.tabPage4.ResumeLayout(false);
        this.tabPage4.PerformLayout();
        this.tabPage5.ResumeLayout(false);
        this.tabPage5.PerformLayout();
        this.tabPage6.ResumeLayout(false);
        this.tabPage6.PerformLayout();
        this.tabPage7.ResumeLayout(false);
        this.tabPage7.PerformLayout();
        this.PreviewGroupBox.ResumeLayout(false);
        this.PreviewGroupBox.PerformLayout();
        this.cameraGroup.ResumeLayout(false);
        this.cameraGroup.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox6.ResumeLayout(false);
        this.groupBox6.PerformLayout();
        this.groupBox7.ResumeLayout(false);
        this.groupBox7.PerformLayout();
        this.groupBox8.ResumeLayout(false);
        this.groupBox8.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Win32 call that tries to connect to the internet. dwReserved must be 0. It returns 0
    /// (ERROR_SUCCESS) on success and a Win32 error code otherwise.
    /// </summary>
    [DllImport("wininet.dll", SetLastError = true)]
    public static extern int InternetAttemptConnect(uint dwReserved);
    /// <summary>
    /// Returns true when Windows reports an internet connection and writes connection-type flags to
    /// lpdwFlags; dwReserved must be 0. SetLastError = true lets callers read the cause through
    /// Marshal.GetLastWin32Error after a false return.
    /// </summary>
    [DllImport("wininet.dll", SetLastError = true)]
    public static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);
}
