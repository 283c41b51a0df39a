using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed partial class CameraCaptureForm : Form
{
	private Bitmap DrawCaption(Bitmap bmp)
	{
		Size size = new Size();
		string text = string.Empty;
		// Counts caption lines. Each part that adds a line of text raises it by one. Both the band
		// height and the text position are derived from it.
		float num = 0f;
		string[] array = new string[2];
		string text2 = string.Empty;
		// The font size box must hold a number; any other text makes Convert.ToSingle throw before
		// anything is drawn.
		float num2 = Convert.ToSingle(this.FontSizeBox.Text);
		string text3 = string.Empty;
		string text4 = string.Empty;
		if (this.PrefixDateCheckBox.Checked)
		{
			text2 = this.PrefixBox.Text;
			text4 = ResourceStrings.LookupString(-1065948418);
			num += 1f;
			if (this.CustomDateCheck.Checked)
			{
				try
				{
					// An invalid custom format throws FormatException; the default date format is
					// then used so a picture still gets a date.
					text3 = DateTime.Now.ToString(this.DateFormatBox.Text);
				}
				catch
				{
					text3 = DateTime.Now.ToString();
				}
			}
			else
			{
				text3 = DateTime.Now.ToString();
			}
		}
		if (!this.StatusCheck.Checked)
		{
			this.StatusLabel2.Text = ResourceStrings.LookupString(-1065948426);
		}
		if (this.SecondaryReadingsCheckBox.Checked || this.PrimaryReadingsCheckBox.Checked)
		{
			if (this.PrimaryReadingsCheckBox.Checked)
			{
				// When both boxes are checked, the primary readings win.
				array = this.ReadPrimaryReadings();
			}
			else if (this.SecondaryReadingsCheckBox.Checked)
			{
				array = this.ReadSecondaryReadings();
			}
			// A reading whose text contains the marker string is left out of the caption. Each of
			// the four branches covers one combination of the two readings; when both are marked,
			// only prefix and date remain.
			if (!array[1].Contains(ResourceStrings.LookupString(-1065948466)) && array[0].Contains(ResourceStrings.LookupString(-1065948466)))
			{
				text = string.Concat(new object[]
				{
					text2,
					ResourceStrings.LookupString(-1065948454),
					text3,
					ResourceStrings.LookupString(-1065948464),
					this.FirstValueBox.Text,
					array[1],
					'°',
					ResourceStrings.LookupString(-1065947726)
				});
			}
			else if (array[1].Contains(ResourceStrings.LookupString(-1065948466)) && !array[0].Contains(ResourceStrings.LookupString(-1065948466)))
			{
				text = string.Concat(new object[]
				{
					text2,
					ResourceStrings.LookupString(-1065948454),
					text3,
					ResourceStrings.LookupString(-1065948464),
					this.SecondValueBox.Text,
					array[0],
					'°',
					ResourceStrings.LookupString(-1065947726)
				});
			}
			else if (!array[1].Contains(ResourceStrings.LookupString(-1065948466)) && !array[0].Contains(ResourceStrings.LookupString(-1065948466)))
			{
				text = string.Concat(new object[]
				{
					text2,
					ResourceStrings.LookupString(-1065948454),
					text3,
					ResourceStrings.LookupString(-1065948464),
					this.FirstValueBox.Text,
					array[1],
					'°',
					ResourceStrings.LookupString(-1065948498),
					this.SecondValueBox.Text,
					array[0],
					'°',
					ResourceStrings.LookupString(-1065947726)
				});
			}
			else
			{
				text = text2 + ResourceStrings.LookupString(-1065948454) + text3 + ResourceStrings.LookupString(-1065948485);
			}
		}
		else if (this.FtpWeatherCheckBox.Checked)
		{
			text = string.Concat(new string[]
			{
				text2,
				ResourceStrings.LookupString(-1065948532),
				text3,
				text4,
				this.FetchWeatherFromFtp(false)
			});
			num += 1f;
		}
		else if (this.WebTemperatureCheckBox.Checked || this.WebWindCheckBox.Checked || this.WebForecastCheckBox.Checked)
		{
			text = string.Concat(new string[]
			{
				text2,
				ResourceStrings.LookupString(-1065948532),
				text3,
				text4,
				this.FetchWeatherHtml(false)
			});
			num += 1f;
		}
		else if (this.ReportTemperatureCheckBox.Checked || this.WeatherReportCheckBox.Checked || this.ReportRainCheckBox.Checked)
		{
			text = string.Concat(new string[]
			{
				text2,
				ResourceStrings.LookupString(-1065948532),
				text3,
				text4,
				this.FetchWeatherReport(false)
			});
			num += 1f;
		}
		else if (this.PrefixDateCheckBox.Checked)
		{
			text = text2 + ResourceStrings.LookupString(-1065948532) + text3;
		}
		if (this.IncludeFileCheck.Checked && File.Exists(this.IncludeFilePath.Text))
		{
			string text5 = File.ReadAllText(this.IncludeFilePath.Text);
			// With no other caption source checked, the file's text replaces the caption entirely
			// rather than being appended.
			if (this.PrefixDateCheckBox.Checked || this.WebTemperatureCheckBox.Checked || this.WebWindCheckBox.Checked || this.WebForecastCheckBox.Checked || this.ReportTemperatureCheckBox.Checked || this.WeatherReportCheckBox.Checked || this.ReportRainCheckBox.Checked || this.SecondaryReadingsCheckBox.Checked || this.PrimaryReadingsCheckBox.Checked || this.FtpWeatherCheckBox.Checked)
			{
				text = text + ResourceStrings.LookupString(-1065948418) + text5;
			}
			else
			{
				text = text5;
			}
			num += 1f;
		}
		// Drawing goes onto a copy, so the bitmap passed in keeps no caption.
		Bitmap bitmap = new Bitmap(bmp);
		// The line height below is taken at the copy's resolution. Mono's libgdiplus gives a copy no
		// resolution (0 dpi, which puts the caption below the picture), so it gets the screen's 96.
		bitmap.SetResolution(96f, 96f);
		Font font = new Font(this.FontNameBox.Text, num2);
		size = bitmap.Size;
		// Top of the darkened band. It sits one fifth of a line above the caption's top, so the
		// band covers the text plus a margin. With a line height of 20 px, 2 lines and an 800 px
		// image: 800 - 20 * 2.2 = 756.
		int num3 = (int)((float)size.Height - font.GetHeight((float)bitmap.VerticalResolution) * (num + 0.2));
		if (this.CaptionBandCheckBox.Checked)
		{
			// The band is drawn before the text so the text lands on top of it.
			bitmap = this.DrawCaptionBand(bitmap, num3);
		}
		Graphics graphics = Graphics.FromImage(bitmap);
		graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
		StringFormat stringFormat = new StringFormat();
		stringFormat.Alignment = StringAlignment.Center;
		size = bitmap.Size;
		float x = (float)(size.Width / 2);
		// The caption's top edge is placed so that num lines end exactly at the image bottom. With
		// a 20 px line height, 2 lines and an 800 px image, y = 760.
		float num4 = (float)((float)bitmap.Size.Height - font.GetHeight((float)bitmap.VerticalResolution) * num);
		if (this.BlackRadio.Checked)
		{
			graphics.DrawString(text, font, Brushes.Black, x, num4, stringFormat);
		}
		else if (this.RedRadio.Checked)
		{
			graphics.DrawString(text, font, Brushes.Red, x, num4, stringFormat);
		}
		else if (this.YellowRadio.Checked)
		{
			graphics.DrawString(text, font, Brushes.Yellow, x, num4, stringFormat);
		}
		else
		{
			graphics.DrawString(text, font, Brushes.White, x, num4, stringFormat);
		}
		graphics.Dispose();
		font.Dispose();
		stringFormat.Dispose();
		return bitmap;
	}

	/// <summary>
	/// Darkens the strip from row height to the bottom of source by drawing a stretched black pixel
	/// over it. Source is drawn on in place and also returned.
	/// </summary>
	private Bitmap DrawCaptionBand(Bitmap source, int height)
	{
		Bitmap bitmap = new Bitmap(1, 1);
		bitmap.SetPixel(0, 0, Color.Black);
		Bitmap bitmap2 = new Bitmap(source.Width, height);
		Graphics graphics = Graphics.FromImage(bitmap2);
		graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
		// Nearest-neighbour keeps the stretched single pixel a flat black with no blended edges.
		graphics.DrawImage(bitmap, 0, 0, source.Width * 3, height);
		graphics.Dispose();
		Image image = bitmap2;
		Image image2 = source;
		Graphics graphics2 = Graphics.FromImage(image2);
		Bitmap bitmap3 = new Bitmap(image.Width, image.Height);
		Graphics graphics3 = Graphics.FromImage(bitmap3);
		System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
		// The opacity control acts as transparency: alpha = 1 - value. A value of 0.25 gives a
		// band at 75 % strength; 1 makes it invisible.
		colorMatrix.Matrix33 = 1f - Convert.ToSingle(this.CaptionBandOpacity.Value);
		System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
		imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
		Rectangle destRect = new Rectangle(0, 0, bitmap3.Width, bitmap3.Height);
		graphics3.DrawImage(image, destRect, 0, 0, bitmap3.Width, bitmap3.Height, GraphicsUnit.Pixel, imageAttributes);
		// Drawn with its top at row height, which places it behind the caption area computed by
		// the caller.
		graphics2.DrawImage(bitmap3, 0f, (float)height);
		graphics2.Dispose();
		graphics3.Dispose();
		imageAttributes.Dispose();
		bitmap.Dispose();
		bitmap2.Dispose();
		bitmap3.Dispose();
		source = (Bitmap)image2;
		return source;
	}

	/// <summary>
	/// Draws up to three overlay images onto bitmap_0 in place, in fixed order, so later overlays
	/// cover earlier ones where they overlap. Each overlay file must exist when its box is checked,
	/// or Image.FromFile throws.
	/// </summary>
	private Bitmap DrawOverlays(Bitmap bitmap_0)
	{
		if (this.FirstOverlayCheck.Checked)
		{
			Image image = Image.FromFile(this.FirstOverlayPath.Text);
			if (this.FirstOverlayResize.Checked)
			{
				Size size = CameraCaptureForm.ComputeScaledSize(image, (int)this.FirstOverlayScale.Value);
				Image loaded = image;
				image = this.ResizeImage(image, size);
				loaded.Dispose();
			}
			Image image2 = bitmap_0;
			Graphics graphics = Graphics.FromImage(image2);
			Bitmap bitmap = new Bitmap(image.Width, image.Height);
			Graphics graphics2 = Graphics.FromImage(bitmap);
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
			// As with the band, the opacity value is subtracted from one. A value of 0.4 draws the
			// overlay at alpha 0.6.
			colorMatrix.Matrix33 = 1f - (float)this.FirstOverlayOpacity.Value;
			System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
			imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
			Rectangle destRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
			graphics2.DrawImage(image, destRect, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes);
			graphics.DrawImage(bitmap, (float)this.FirstOverlayX.Value, (float)this.FirstOverlayY.Value);
			graphics.Dispose();
			graphics2.Dispose();
			imageAttributes.Dispose();
			bitmap.Dispose();
			image.Dispose();
			bitmap_0 = (Bitmap)image2;
		}
		if (this.SecondOverlayCheck.Checked)
		{
			Image image3 = Image.FromFile(this.SecondOverlayPath.Text);
			if (this.SecondOverlayResize.Checked)
			{
				Size size2 = CameraCaptureForm.ComputeScaledSize(image3, (int)this.SecondOverlayScale.Value);
				Image loaded = image3;
				image3 = this.ResizeImage(image3, size2);
				loaded.Dispose();
			}
			Image image4 = bitmap_0;
			Graphics graphics3 = Graphics.FromImage(image4);
			Bitmap bitmap2 = new Bitmap(image3.Width, image3.Height);
			Graphics graphics4 = Graphics.FromImage(bitmap2);
			System.Drawing.Imaging.ColorMatrix colorMatrix2 = new System.Drawing.Imaging.ColorMatrix();
			colorMatrix2.Matrix33 = 1f - (float)this.SecondOverlayOpacity.Value;
			System.Drawing.Imaging.ImageAttributes imageAttributes2 = new System.Drawing.Imaging.ImageAttributes();
			imageAttributes2.SetColorMatrix(colorMatrix2, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
			Rectangle destRect = new Rectangle(0, 0, bitmap2.Width, bitmap2.Height);
			graphics4.DrawImage(image3, destRect, 0, 0, bitmap2.Width, bitmap2.Height, GraphicsUnit.Pixel, imageAttributes2);
			// The second and third overlays share one Y control; only their X positions differ.
			graphics3.DrawImage(bitmap2, (float)this.SecondOverlayX.Value, (float)this.SharedOverlayY.Value);
			graphics3.Dispose();
			graphics4.Dispose();
			imageAttributes2.Dispose();
			bitmap2.Dispose();
			image3.Dispose();
			bitmap_0 = (Bitmap)image4;
		}
		if (this.ThirdOverlayCheck.Checked)
		{
			Image image5 = Image.FromFile(this.ThirdOverlayPath.Text);
			if (this.ThirdOverlayResize.Checked)
			{
				Size size3 = CameraCaptureForm.ComputeScaledSize(image5, (int)this.ThirdOverlayScale.Value);
				Image loaded = image5;
				image5 = this.ResizeImage(image5, size3);
				loaded.Dispose();
			}
			Image image6 = bitmap_0;
			Graphics graphics5 = Graphics.FromImage(image6);
			Bitmap bitmap3 = new Bitmap(image5.Width, image5.Height);
			Graphics graphics6 = Graphics.FromImage(bitmap3);
			System.Drawing.Imaging.ColorMatrix colorMatrix3 = new System.Drawing.Imaging.ColorMatrix();
			colorMatrix3.Matrix33 = 1f - (float)this.ThirdOverlayOpacity.Value;
			System.Drawing.Imaging.ImageAttributes imageAttributes3 = new System.Drawing.Imaging.ImageAttributes();
			imageAttributes3.SetColorMatrix(colorMatrix3, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
			Rectangle destRect = new Rectangle(0, 0, bitmap3.Width, bitmap3.Height);
			graphics6.DrawImage(image5, destRect, 0, 0, bitmap3.Width, bitmap3.Height, GraphicsUnit.Pixel, imageAttributes3);
			graphics5.DrawImage(bitmap3, (float)this.ThirdOverlayX.Value, (float)this.SharedOverlayY.Value);
			graphics5.Dispose();
			graphics6.Dispose();
			imageAttributes3.Dispose();
			bitmap3.Dispose();
			image5.Dispose();
			bitmap_0 = (Bitmap)image6;
		}
		return bitmap_0;
	}

	/// <summary>
	/// Returns a size with the given width and the image's aspect ratio. For a 1600 × 1200 image
	/// and width 400: 400 * 0.75 = 300, giving 400 × 300.
	/// </summary>
	private static Size ComputeScaledSize(Image image, int width)
	{
		double num = (double)image.Height / (double)image.Width;
		double num2 = (double)width * num;
		return new Size(width, (int)Math.Round(num2));
	}

	private void OpenHomepageLink(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// Opens the link through the program named by the first string, passing the address as its
		// argument.
		Process.Start(ResourceStrings.LookupString(-1065972621), ResourceStrings.LookupString(-1065948517));
	}

	private void OnTestFtpClick(object sender, EventArgs e)
	{
		this.FetchWeatherFromFtp(true);
	}

	private void OpenSourceLink(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start(ResourceStrings.LookupString(-1065972621), ResourceStrings.LookupString(-1065948852));
	}

	private void OnTestWebClick(object sender, EventArgs e)
	{
		this.FetchWeatherHtml(true);
	}

	private void OnTestReportClick(object sender, EventArgs e)
	{
		this.FetchWeatherReport(true);
	}

	/// <summary>
	/// Builds the weather text for the caption. When showResult is false, a result younger than the
	/// chosen interval is returned from the cache without a request. When it is true, the cache is
	/// bypassed and the result is shown in a message box.
	/// </summary>
	private string FetchWeatherReport(bool showResult)
	{
		string report = string.Empty;
		string text9 = string.Empty;
		// Whole minutes since the cache was filled, truncated. 4 min 59 s counts as 4.
		int minutes = (int)TimeSpan.FromTicks(DateTime.Now.Ticks - this.cacheTime.Ticks).TotalMinutes;
		if (!showResult)
		{
			int interval;
			// Three radio buttons all map to a five-minute interval. Anything unchecked falls
			// through to 60.
			if (this.ZeroMinuteRadio.Checked)
			{
				interval = 5;
			}
			else if (this.OneMinuteRadio.Checked)
			{
				interval = 5;
			}
			else if (this.FiveMinuteRadio.Checked)
			{
				interval = 5;
			}
			else if (this.TenMinuteRadio.Checked)
			{
				interval = 10;
			}
			else if (this.FifteenMinuteRadio.Checked)
			{
				interval = 15;
			}
			else if (this.ThirtyMinuteRadio.Checked)
			{
				interval = 30;
			}
			else
			{
				interval = 60;
			}
			// Inclusive, so a result exactly interval minutes old is still reused.
			if (minutes <= interval)
			{
				return this.cachedResult;
			}
		}
		Chilkat.Xml xml = new Chilkat.Xml();
		string result;
		try
		{
			Chilkat.Xml xml2 = xml.HttpGet(ResourceStrings.LookupString(-1065948702) + this.StationCodeBox.Text.ToUpper());
			xml2.GetChildContent(ResourceStrings.LookupString(-1065948742));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065948747));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065948796));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065948782));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949074));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949061));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949072));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949115));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949102));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949138));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065975775));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065975683));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949148));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949132));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949157));
			string childContent = xml2.GetChildContent(ResourceStrings.LookupString(-1065948952));
			string childContent2 = xml2.GetChildContent(ResourceStrings.LookupString(-1065948943));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065948973));
			string childContent3 = xml2.GetChildContent(ResourceStrings.LookupString(-1065948998));
			string childContent4 = xml2.GetChildContent(ResourceStrings.LookupString(-1065949003));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949056));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949336));
			string text = xml2.GetChildContent(ResourceStrings.LookupString(-1065949314));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949361));
			string text2 = xml2.GetChildContent(ResourceStrings.LookupString(-1065949348));
			string text3 = xml2.GetChildContent(ResourceStrings.LookupString(-1065949395));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949391));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949413));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949207));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949185));
			string childContent5 = xml2.GetChildContent(ResourceStrings.LookupString(-1065949247));
			string childContent6 = xml2.GetChildContent(ResourceStrings.LookupString(-1065949232));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949273));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949297));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949284));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949598));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949621));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949607));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949649));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949647));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949671));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949459));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949451));
			string childContent7 = xml2.GetChildContent(ResourceStrings.LookupString(-1065949485));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949531));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949565));
			xml2.GetChildContent(ResourceStrings.LookupString(-1065949551));
			if (showResult)
			{
				Chilkat.Xml xml3 = xml2.FirstChild();
				string text4 = string.Empty;
				int num = 0;
				// Walks a fixed 20 siblings from the first child and keeps the last non-empty
				// value found.
				do
				{
					text4 = xml3.GetChildContent(ResourceStrings.LookupString(-1065949061));
					if (text4.Length > 0)
					{
						report = text4;
					}
					xml3 = xml3.NextSibling();
					num++;
				}
				while (num < 20);
				report += ResourceStrings.LookupString(-1065948418);
			}
			if (this.ReportTemperatureCheckBox.Checked)
			{
				if (this.MetricCheck.Checked)
				{
					object[] array = new object[]
					{
						report,
						ResourceStrings.LookupString(-1065949844),
						childContent4,
						'°',
						ResourceStrings.LookupString(-1065949825)
					};
					report = string.Concat(array);
				}
				else
				{
					object[] array2 = new object[]
					{
						report,
						ResourceStrings.LookupString(-1065949844),
						childContent3,
						'°',
						ResourceStrings.LookupString(-1065949835)
					};
					report = string.Concat(array2);
				}
				if (this.SecondaryTempCheck.Checked)
				{
					if (this.MetricCheck.Checked)
					{
						object[] array3 = new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949885),
							childContent6,
							'°',
							ResourceStrings.LookupString(-1065949825)
						};
						report = string.Concat(array3);
					}
					else
					{
						object[] array4 = new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949885),
							childContent5,
							'°',
							ResourceStrings.LookupString(-1065949835)
						};
						report = string.Concat(array4);
					}
				}
				string text5 = text2;
				string text6 = text3;
				double num2;
				// Rounding in tens divides before rounding, so 23 becomes 2. Math.Round rounds
				// halves to even, so 25 / 10 = 2.5 gives 2.
				if (this.RoundTensCheck.Checked)
				{
					num2 = 10.0;
				}
				else
				{
					num2 = 1.0;
				}
				// These values must parse as numbers; a non-numeric value throws and lands in the
				// catch below, which clears the cache.
				double num3 = Math.Round(Convert.ToDouble(text2) / num2);
				text2 = num3.ToString();
				double num4 = Math.Round(Convert.ToDouble(text3) / num2);
				text3 = num4.ToString();
				if (text.Contains(ResourceStrings.LookupString(-1065949859)))
				{
					text = ResourceStrings.LookupString(-1065948290);
				}
				if (text.Contains(ResourceStrings.LookupString(-1065949911)))
				{
					text = ResourceStrings.LookupString(-1065947718);
				}
				if (text.Contains(ResourceStrings.LookupString(-1065949914)))
				{
					text = ResourceStrings.LookupString(-1065949901);
				}
				if (text.Contains(ResourceStrings.LookupString(-1065949941)))
				{
					text = ResourceStrings.LookupString(-1065947963);
				}
				// Single-digit numbers get a fixed prefix so the caption keeps a steady width.
				if (text2.Length == 1)
				{
					text2 = ResourceStrings.LookupString(-1065948426) + text2;
				}
				if (text3.Length == 1)
				{
					text3 = ResourceStrings.LookupString(-1065948426) + text3;
				}
				if (text.Length == 1)
				{
					text += ResourceStrings.LookupString(-1065948532);
				}
				else if (text.Length == 2)
				{
					text += ResourceStrings.LookupString(-1065948426);
				}
				// Metric conversion uses the unrounded originals kept in text5 and text6 and
				// multiplies by 1.609344. 10 becomes 16.09344 before the division by num2 and
				// formatting.
				if (this.MetricCheck.Checked && !text5.Contains(ResourceStrings.LookupString(-1065949945)))
				{
					double num5 = Convert.ToDouble(text5) * 1.609344 / num2;
					string text7 = num5.ToString(ResourceStrings.LookupString(-1065949921));
					double num6 = Convert.ToDouble(text6) * 1.609344 / num2;
					string text8 = num6.ToString(ResourceStrings.LookupString(-1065949921));
					if (text7.Length == 1)
					{
						text7 = ResourceStrings.LookupString(-1065948426) + text7;
					}
					if (text8.Length == 1)
					{
						text8 = ResourceStrings.LookupString(-1065948426) + text8;
					}
					if (text8.Contains(ResourceStrings.LookupString(-1065949945)))
					{
						object[] array5 = new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							text.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							text7,
							ResourceStrings.LookupString(-1065949699)
						};
						report = string.Concat(array5);
					}
					else
					{
						object[] array6 = new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							text.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							text7,
							ResourceStrings.LookupString(-1065949750),
							text8
						};
						report = string.Concat(array6);
					}
				}
				else if (!text5.Contains(ResourceStrings.LookupString(-1065949945)))
				{
					if (text3.Contains(ResourceStrings.LookupString(-1065949945)))
					{
						object[] array7 = new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							text.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							text2,
							ResourceStrings.LookupString(-1065949729)
						};
						report = string.Concat(array7);
					}
					else
					{
						object[] array8 = new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							text.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							text2,
							ResourceStrings.LookupString(-1065949740),
							text3
						};
						report = string.Concat(array8);
					}
				}
				DateTime now = DateTime.Now;
				// The reported time plus ten hours is compared with local now. If now is later,
				// the whole report is replaced by a fixed text.
				DateTime dateTime = Convert.ToDateTime(childContent2).AddHours(10.0);
				int num7 = DateTime.Compare(now, dateTime);
				if (this.ReportRainCheckBox.Checked)
				{
					if (this.MetricCheck.Checked)
					{
						double num8 = Convert.ToDouble(childContent7);
						// Only values from 0 to 30 are added; anything outside is silently left
						// out.
						if (num8 >= 0.0 && num8 <= 30.0)
						{
							// Multiplying by 25.4 converts inches to millimetres, for example 0.5
							// to 12.7.
							report += ResourceStrings.LookupString(-1065949767) + (Convert.ToDouble(childContent7) * 25.4).ToString(ResourceStrings.LookupString(-1065949921)) + ResourceStrings.LookupString(-1065949814);
						}
					}
					else
					{
						double num9 = Convert.ToDouble(childContent7);
						if (num9 >= 0.0 && num9 <= 30.0)
						{
							report = report + ResourceStrings.LookupString(-1065949767) + childContent7 + ResourceStrings.LookupString(-1065949824);
						}
					}
				}
				// Saved before the possible replacement below, so the message box shows the full
				// report even when the caption gets the fixed text.
				text9 = report;
				if (num7 > 0)
				{
					report = ResourceStrings.LookupString(-1065949794);
				}
			}
			if (showResult)
			{
				MessageBox.Show(text9 + ResourceStrings.LookupString(-1065948418) + childContent);
				this.cachedResult = report;
				// Back-dating by 61 minutes, longer than the largest interval of 60, makes the
				// next caption call fetch afresh instead of reusing a result made for display.
				this.cacheTime = DateTime.Now.AddMinutes(-61.0);
			}
			else
			{
				this.cachedResult = report;
				// Only a fetch made for a caption starts a new cache period.
				this.cacheTime = DateTime.Now;
			}
			result = report;
		}
		catch
		{
			if (showResult)
			{
				MessageBox.Show(ResourceStrings.LookupString(-1065949803));
			}
			// On any failure the cache is emptied and back-dated so the next caption call retries.
			// The value returned is whatever report held when the failure happened, which may be
			// empty.
			this.cachedResult = string.Empty;
			this.cacheTime = DateTime.Now.AddMinutes(-61.0);
			result = report;
		}
		return result;
	}
}
