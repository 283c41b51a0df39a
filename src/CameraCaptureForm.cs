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
    /// Components added to this container are disposed when the container is disposed. A non-visual
    /// component left out of it has to be released separately.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// A TrackBar holds whole numbers only. Setting Value outside Minimum..Maximum throws
    /// ArgumentOutOfRangeException, so a stored or received value needs clamping first. For
    /// example, with Maximum 100, setting 150 throws.
    /// </summary>
    private TrackBar trackBar1;
    private Label label1;
    private TrackBar trackBar2;
    private GroupBox groupBox1;
    private Label label2;
    private Button button1;
    private GroupBox groupBox2;
    private CheckBox checkBox1;
    private Button button2;
    private Label label3;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private Button button3;
    private Button button4;
    private CheckBox checkBox2;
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
    private ListBox listBox1;
    private TabPage tabPage2;
    private GroupBox groupBox4;
    private Label label11;
    private Label label12;
    private Label label13;
    private TextBox textBox1;
    private TextBox textBox2;
    private TextBox textBox3;
    private Button button7;
    private Label label14;
    private CheckBox checkBox3;
    private TextBox textBox4;
    private Button button8;
    private CheckBox checkBox4;
    private Label label15;
    private TextBox textBox5;
    private GroupBox groupBox5;
    private Label label16;
    private Label label17;
    private Label label18;
    private TrackBar trackBar3;
    private Label label19;
    private Label label20;
    private GroupBox groupBox6;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private Label label21;
    private Label label22;
    private Label label23;
    private TextBox textBox6;
    private PictureBox pictureBox1;
    private bool flag1;
    private Label label24;
    private Label label25;
    /// <summary>
    /// Written out in full because System.Threading is also imported and has its own Timer, so a
    /// bare Timer would not compile. This timer raises Tick on the UI thread, so a slow handler
    /// holds up painting and input. Ticks never overlap, because the next one waits until the
    /// current handler returns.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private FolderBrowserDialog folderBrowserDialog1;
    private FontDialog fontDialog1;
    private TabPage tabPage3;
    private Button button9;
    private Button button10;
    private Button button11;
    private GroupBox groupBox7;
    /// <summary>
    /// Setting Value earlier than MinDate or later than MaxDate throws ArgumentOutOfRangeException.
    /// </summary>
    private DateTimePicker dateTimePicker1;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private Label label26;
    private TextBox textBox7;
    private Label label27;
    private TextBox textBox8;
    private Label label28;
    private Label label29;
    private Label label30;
    private GroupBox groupBox8;
    private GroupBox groupBox9;
    private TrackBar trackBar4;
    private TrackBar trackBar5;
    private TrackBar trackBar6;
    private TrackBar trackBar7;
    private GroupBox groupBox10;
    private Panel panel1;
    private Label label31;
    private Label label32;
    /// <summary>
    /// Counters and flags with no initializer start at 0 and false. The arrays and strings below
    /// start as null until assigned, so code that runs before the first assignment sees those
    /// defaults.
    /// </summary>
    private int counter1;
    private bool flag2;
    private int counter2;
    private bool flag3;
    private int counter3;
    private byte[] buffer1;
    private byte[] buffer2;
    /// <summary>
    /// Each Bitmap holds an unmanaged GDI+ image. An entry that is replaced or dropped keeps its
    /// memory until it is disposed or finalized, which matters when many frames are swapped.
    /// </summary>
    private Bitmap[] frames;
    private int counter4;
    private bool flag4;
    /// <summary>
    /// Same rule as frames. Assigning a new Bitmap here does not release the previous one. A Bitmap
    /// also cannot be drawn on two threads at once.
    /// </summary>
    private Bitmap bitmap1;
    private double[] values1;
    private double[] values2;
    private double[] values3;
    private double[] values4;
    private string text1;
    /// <summary>
    /// Until assigned this holds DateTime.MinValue. Subtracting it from the current time gives a
    /// very large TimeSpan rather than an error, so a span computed before the first assignment
    /// looks like a very long wait.
    /// </summary>
    private DateTime timestamp1;
    /// <summary>
    /// Each Process object holds an OS handle until it is disposed. Properties such as HasExited
    /// and ExitCode throw InvalidOperationException for an object that is not tied to a started
    /// process.
    /// </summary>
    private Process[] processes;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private Button button12;
    private GroupBox groupBox11;
    private TrackBar trackBar8;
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
    private CRyeNET ryeNet;
    /// <summary>
    /// Static, so every instance of this form shares one licence object for the life of the
    /// process. It stays null until something assigns it, and code that reads it must allow for
    /// that.
    /// </summary>
    private static AuthenticatedLicense license;
    private Label label43;
    private Label label44;
    private Label label45;
    private Label label46;
    private GroupBox groupBox12;
    private Label label47;
    private Label label48;
    private TrackBar trackBar9;
    private System.Windows.Forms.Timer timer2;
    private GroupBox groupBox13;
    private Label label49;
    private CheckBox checkBox5;
    /// <summary>
    /// Value is a decimal and must lie within Minimum..Maximum, or ArgumentOutOfRangeException is
    /// thrown. With DecimalPlaces 0 the control still stores fractions set from code and only
    /// rounds them for display.
    /// </summary>
    private NumericUpDown numericUpDown1;
    private NumericUpDown numericUpDown2;
    private Label label50;
    private TextBox textBox9;
    private Label label51;
    private Button button13;
    private TextBox textBox10;
    private CheckBox checkBox6;
    private Label label52;
    private OpenFileDialog openFileDialog1;
    private NumericUpDown numericUpDown3;
    private NumericUpDown numericUpDown4;
    private NumericUpDown numericUpDown5;
    private NumericUpDown numericUpDown6;
    private CheckBox checkBox7;
    private Label label53;
    private Label label54;
    private Label label55;
    private Label label56;
    private Panel panel2;
    private Panel panel3;
    private Panel panel4;
    private CheckBox checkBox8;
    private Label label57;
    private LinkLabel linkLabel1;
    private Label label58;
    private Button button14;
    private TextBox textBox11;
    private CheckBox checkBox9;
    private GroupBox groupBox14;
    private Label label59;
    private Button button15;
    private TextBox textBox12;
    private CheckBox checkBox10;
    private System.Windows.Forms.Timer timer3;
    private Label label60;
    private TextBox textBox13;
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
    private NumericUpDown numericUpDown7;
    private Label label69;
    private Label label70;
    private CheckBox checkBox11;
    /// <summary>
    /// SerialPort raises DataReceived on a secondary thread. A handler must use Invoke or
    /// BeginInvoke before it touches any control on this form. ReadLine and Read block until data
    /// arrives or ReadTimeout expires, and the default timeout is infinite.
    /// </summary>
    private SerialPort serialPort1;
    private ToolStripMenuItem toolStripMenuItem6;
    private Label label71;
    private Label label72;
    private Label label73;
    private Label label74;
    private NumericUpDown numericUpDown8;
    private NumericUpDown numericUpDown9;
    private Label label75;
    private TrackBar trackBar10;
    private GroupBox groupBox16;
    private Label label76;
    private Label label77;
    private Label label78;
    private Label label79;
    private Label label80;
    private TextBox textBox14;
    private TextBox textBox15;
    private TextBox textBox16;
    private TextBox textBox17;
    private TextBox textBox18;
    private TextBox textBox19;
    private Button button17;
    private Button button18;
    private Button button19;
    private GroupBox groupBox17;
    private Label label81;
    private ComboBox comboBox4;
    private Label label82;
    private NumericUpDown numericUpDown10;
    private Label label83;
    private NumericUpDown numericUpDown11;
    private CheckBox checkBox12;
    private CheckBox checkBox13;
    private Button button20;
    private RadioButton radioButton3;
    private RadioButton radioButton4;
    private GroupBox groupBox18;
    private GroupBox groupBox19;
    private RadioButton radioButton5;
    private RadioButton radioButton6;
    private Label label84;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private GroupBox groupBox20;
    private RadioButton radioButton7;
    private RadioButton radioButton8;
    private RadioButton radioButton9;
    private RadioButton radioButton10;
    private ToolStripStatusLabel toolStripStatusLabel2;
    private System.Windows.Forms.Timer timer4;
    private TabPage tabPage4;
    private CheckBox checkBox14;
    private Label label85;
    private Label label86;
    private NumericUpDown numericUpDown12;
    private TextBox textBox20;
    private Label label87;
    private Button button21;
    private GroupBox groupBox21;
    private CheckBox checkBox15;
    private Button button22;
    private Label label88;
    private TextBox textBox21;
    private Label label89;
    private TextBox textBox22;
    private Label label90;
    private TextBox textBox23;
    private GroupBox groupBox22;
    private RadioButton radioButton11;
    private RadioButton radioButton12;
    private Label label91;
    private Label label92;
    private Label label93;
    private Label label94;
    private Label label95;
    private Label label96;
    private Label label97;
    private Label label98;
    private CheckedListBox checkedListBox1;
    private CheckBox checkBox16;
    private CheckBox checkBox17;
    private TextBox textBox24;
    private GroupBox groupBox23;
    private RadioButton radioButton13;
    private RadioButton radioButton14;
    private GroupBox groupBox24;
    private CheckBox checkBox18;
    private GroupBox groupBox25;
    private RadioButton radioButton15;
    private RadioButton radioButton16;
    private RadioButton radioButton17;
    private RadioButton radioButton18;
    private TextBox textBox25;
    /// <summary>
    /// DoWork runs on a thread-pool thread and must not touch controls. ProgressChanged and
    /// RunWorkerCompleted run on the UI thread when the worker is started from it. An exception
    /// thrown in DoWork is not raised there; it arrives in RunWorkerCompleted as e.Error.
    /// </summary>
    private BackgroundWorker backgroundWorker1;
    private Button button23;
    private ToolStripStatusLabel toolStripStatusLabel3;
    private NumericUpDown numericUpDown13;
    private Label label99;
    private Label label100;
    private TextBox textBox26;
    private Button button24;
    private Label label101;
    private GroupBox groupBox26;
    private NumericUpDown numericUpDown14;
    private Label label102;
    private Label label103;
    private NumericUpDown numericUpDown15;
    private CheckBox checkBox19;
    private TextBox textBox27;
    private TextBox textBox28;
    private Label label104;
    private TextBox textBox29;
    private Label label105;
    private CheckBox checkBox20;
    private TabPage tabPage5;
    private CheckBox checkBox21;
    private ComboBox comboBox5;
    private Label label106;
    private Label label107;
    private TextBox textBox30;
    private NumericUpDown numericUpDown16;
    private ToolStripStatusLabel toolStripStatusLabel4;
    /// <summary>
    /// A BackgroundWorker runs one job at a time. Calling RunWorkerAsync while IsBusy is true
    /// throws InvalidOperationException, which holds for every worker on this form.
    /// </summary>
    private BackgroundWorker backgroundWorker2;
    private CheckBox checkBox22;
    private CheckBox checkBox23;
    private RadioButton radioButton19;
    private Label label108;
    private DateTimePicker dateTimePicker2;
    private DateTimePicker dateTimePicker3;
    private Label label109;
    private Button button25;
    private CheckBox checkBox24;
    private GroupBox groupBox27;
    private Label label110;
    private NumericUpDown numericUpDown17;
    private NumericUpDown numericUpDown18;
    private Label label111;
    private CheckBox checkBox25;
    private Label label112;
    private Label label113;
    private Label label114;
    private NumericUpDown numericUpDown19;
    private NumericUpDown numericUpDown20;
    private System.Windows.Forms.Timer timer5;
    private CheckBox checkBox26;
    private Label label115;
    private NumericUpDown numericUpDown21;
    private Label label116;
    private NumericUpDown numericUpDown22;
    private CheckBox checkBox27;
    private Button button26;
    private BackgroundWorker backgroundWorker3;
    private BackgroundWorker backgroundWorker4;
    private Label label117;
    private TextBox textBox31;
    private CheckBox checkBox28;
    private BackgroundWorker backgroundWorker5;
    private BackgroundWorker backgroundWorker6;
    private Label label118;
    private Label label119;
    private Label label120;
    private TextBox textBox32;
    private GroupBox groupBox28;
    private Label label121;
    private CheckBox checkBox29;
    private LinkLabel linkLabel2;
    private Button button27;
    private Label label122;
    private Label label123;
    private TextBox textBox33;
    private TextBox textBox34;
    private TextBox textBox35;
    private TextBox textBox36;
    private TextBox textBox37;
    private Button button28;
    private GroupBox groupBox29;
    private RadioButton radioButton20;
    private RadioButton radioButton21;
    private BackgroundWorker backgroundWorker7;
    private BackgroundWorker backgroundWorker8;
    private BackgroundWorker backgroundWorker9;
    private BackgroundWorker backgroundWorker10;
    private CheckBox checkBox30;
    private CheckBox checkBox31;
    private CheckBox checkBox32;
    private Label label124;
    private NumericUpDown numericUpDown23;
    private Label label125;
    private GroupBox groupBox30;
    private Button button29;
    private LinkLabel linkLabel3;
    private Label label126;
    private CheckBox checkBox33;
    private TextBox textBox38;
    private CheckBox checkBox34;
    private CheckBox checkBox35;
    private CheckBox checkBox36;
    private CheckBox checkBox37;
    private CheckBox checkBox38;
    private CheckBox checkBox39;
    private NumericUpDown numericUpDown24;
    private Label label127;
    private Label label128;
    private Label label129;
    private NumericUpDown numericUpDown25;
    private Label label130;
    private GroupBox groupBox31;
    private GroupBox groupBox32;
    private NumericUpDown numericUpDown26;
    private CheckBox checkBox40;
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
    private TextBox textBox39;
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
    private TextBox textBox40;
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
    private TextBox textBox41;
    private Button button32;
    private TrackBar trackBar11;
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
    /// Public, unlike the other controls, so code outside this form can read or set the scale
    /// directly. Value is a decimal. Setting it outside Minimum..Maximum throws
    /// ArgumentOutOfRangeException, so callers must clamp first. For example, with a range of 1 to
    /// 10, setting 12 throws instead of storing 10.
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
    /// <summary>
    /// FileSystemWatcher raises its events on thread-pool threads unless SynchronizingObject is set
    /// to this form. One save can raise several Changed events for the same file. When the internal
    /// buffer overflows, events are dropped and the Error event is raised.
    /// </summary>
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
    /// Asks Windows whether the computer can reach the internet, opening a dial-up connection if
    /// that is set up. It returns zero when a connection is found and a Win32 error code otherwise,
    /// so a success check must compare with zero rather than treat the result as a boolean. The
    /// reserved argument must be passed as 0.
    /// </summary>
    [DllImport("wininet.dll", SetLastError = true)]
    public static extern int InternetAttemptConnect(uint dwReserved);
    /// <summary>
    /// Returns true when Windows reports an internet connection and false otherwise. The answer
    /// comes from local connection state, so true does not prove that any given server can be
    /// reached. The reserved argument must be 0. Because of SetLastError, the reason for a false
    /// result can be read with Marshal.GetLastWin32Error, but only straight after this call, before
    /// any other platform call overwrites it.
    /// </summary>
    [DllImport("wininet.dll", SetLastError = true)]
    public static extern bool InternetGetConnectedState(long lpdwFlags, long dwReserved);
}
