using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class SplashForm : global::System.Windows.Forms.Form
{
	private global::System.ComponentModel.IContainer _components;

	public SplashForm()
	{
		InitializeComponent();
	}

	// UserForm overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		if (disposing && _components != null)
		{
			_components.Dispose();
		}
		base.Dispose(disposing);
	}

	// NOTE: The following procedure is required by the Windows Form Designer
	// It can be modified using the Windows Form Designer.  
	// Do not modify it using the code editor.
	[global::System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashForm));
		SuspendLayout();
		AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
		AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
		BackgroundImageLayout = ImageLayout.Stretch;
		ClientSize = new System.Drawing.Size(704, 100);
		FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
		Name = "SplashForm";
		Opacity = 0.9;
		StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "SplashForm";
		TransparencyKey = SystemColors.Control;
		ResumeLayout(false);
	}
}
