using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The stand-in camera is set through the process environment and WinForms wants one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A started station: the program's own window, constructed as Program.Main does, with a stand-in
/// camera that sees the given flat-coloured pictures in turn (none: no camera), its output folder in
/// a fresh temporary folder, and every message box closed and its text kept in Messages.
/// </summary>
internal sealed class Station : IDisposable
{
    private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public readonly string Folder = Path.Combine(Path.GetTempPath(), "station" + Guid.NewGuid().ToString("N"));
    public readonly List<string> Messages = new List<string>();
    public readonly CameraCaptureForm Form;
    private readonly Timer closer = new Timer { Interval = 50 };

    public Station(params Color[] pictures) : this(64, 48, pictures)
    {
    }

    public Station(int width, int height, params Color[] pictures)
    {
        string camera = Path.Combine(Folder, "camera");
        Directory.CreateDirectory(camera);
        for (int i = 0; i < pictures.Length; i++)
        {
            Picture(Path.Combine(camera, i + ".png"), width, height, pictures[i]);
        }
        Environment.SetEnvironmentVariable("WEBCAM_PICTURE", pictures.Length > 0 ? camera : null);
        closer.Tick += CloseMessageBoxes;
        closer.Start();
        Form = new CameraCaptureForm();
        Form.Show();
        Get<TextBox>("OutputFolderTextBox").Text = Folder;
    }

    public static Color Gray(int value)
    {
        return Color.FromArgb(value, value, value);
    }

    public static void Picture(string path, int width, int height, Color color)
    {
        // 32-bit PNG: under Mono a 24-bit picture that has been drawn on crashes RotateFlip in
        // libgdiplus, and only PNG brings a resolution, which the zoom's rotation copies.
        using (Bitmap bitmap = new Bitmap(width, height))
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
            }
            bitmap.Save(path, ImageFormat.Png);
        }
    }

    /// <summary>The picture the last capture encoded.</summary>
    public Bitmap LastPicture
    {
        get { return CameraCaptureForm.BytesToBitmap(Get<byte[]>("lastJpegBytes")); }
    }

    public T Get<T>(string field)
    {
        return (T)typeof(CameraCaptureForm).GetField(field, All).GetValue(Form);
    }

    public void Set(string field, object value)
    {
        typeof(CameraCaptureForm).GetField(field, All).SetValue(Form, value);
    }

    public void Check(params string[] boxes)
    {
        foreach (string box in boxes)
        {
            ButtonBase button = Get<ButtonBase>(box);
            button.GetType().GetProperty("Checked").SetValue(button, true);
        }
    }

    public void Number(string box, decimal value)
    {
        Get<NumericUpDown>(box).Value = value;
    }

    public object Call(string method, params object[] args)
    {
        try
        {
            return typeof(CameraCaptureForm).GetMethod(method, All).Invoke(Form, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    public void Capture()
    {
        Call("CaptureAndSaveImages");
    }

    /// <summary>Raises a control's protected event method, as the user's action would.</summary>
    public static void Raise(Control control, string onEvent, EventArgs args)
    {
        control.GetType().GetMethod(onEvent, All, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
    }

    private void CloseMessageBoxes(object sender, EventArgs e)
    {
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
        {
            Messages.Add((string)box.GetType().GetField("msgbox_text", All).GetValue(box));
            box.Close();
        }
    }

    public void Dispose()
    {
        closer.Dispose();
        Form.Dispose();
        foreach (string path in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(Folder) + "*"))
        {
            File.Delete(path);
        }
        Directory.Delete(Folder, true);
    }
}
