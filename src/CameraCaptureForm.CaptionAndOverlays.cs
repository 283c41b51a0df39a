/*
 * Turns a captured frame into a captioned, overlaid picture and supplies the weather text that the
 * caption can show. DrawCaption builds one caption string from whichever source is switched on:
 * sensor readings, FTP weather, web weather, a weather report, or an include file. It then draws
 * that caption, centred, at the bottom of a copy of the frame, first calling DrawCaptionBand when
 * a dark backing band is wanted. DrawOverlays blends up to three image files onto a picture in
 * place. FetchWeatherReport downloads an XML observation and formats it, keeping its result in
 * cachedResult and cacheTime so repeated calls within the chosen refresh interval reuse it. The
 * test buttons call the fetchers with showResult true, which shows the result and backdates
 * cacheTime so the next caption fetch downloads again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed partial class CameraCaptureForm : Form
{
	/// <summary>
	/// Returns a new Bitmap built from bmp and never draws on bmp itself. Only one text source
	/// feeds the caption, picked by the else-if chain below; include-file text can then be added to
	/// it.
	/// </summary>
	private Bitmap DrawCaption(Bitmap bmp)
	{
		Size size = new Size();
		string caption = string.Empty;
		// Counts caption lines for vertical placement. It gains one for the prefix/date line, one
		// for a fetched weather line and one for included text; the readings branch adds none
		// because its values share the date line.
		float lineCount = 0f;
		// Holds two null entries until a readings box is checked, and is read only inside that
		// branch.
		string[] readings = new string[2];
		string prefix = string.Empty;
		// Convert.ToSingle parses with the current culture and throws on non-numeric text, and
		// nothing in this method catches it.
		float fontSize = Convert.ToSingle(this.FontSizeBox.Text);
		string dateText = string.Empty;
		string lineBreak = string.Empty;
		// When this box is off, prefix, dateText and lineBreak stay empty, so they add nothing to
		// any concatenation below.
		if (this.PrefixDateCheckBox.Checked)
		{
			prefix = this.PrefixBox.Text;
			lineBreak = ResourceStrings.LookupString(-1065948418);
			lineCount += 1f;
			if (this.CustomDateCheck.Checked)
			{
				// An invalid custom pattern makes DateTime.ToString throw FormatException, so the
				// default format is used instead.
				try
				{
					dateText = DateTime.Now.ToString(this.DateFormatBox.Text);
				}
				catch
				{
					dateText = DateTime.Now.ToString();
				}
			}
			else
			{
				dateText = DateTime.Now.ToString();
			}
		}
		// Whenever StatusCheck is off, each caption draw resets StatusLabel2 to a fixed looked-up
		// text.
		if (!this.StatusCheck.Checked)
		{
			this.StatusLabel2.Text = ResourceStrings.LookupString(-1065948426);
		}
		// Readings take precedence over the FTP, web and report sources. If both readings boxes
		// are checked, the primary readings win.
		if (this.SecondaryReadingsCheckBox.Checked || this.PrimaryReadingsCheckBox.Checked)
		{
			if (this.PrimaryReadingsCheckBox.Checked)
			{
				readings = this.ReadPrimaryReadings();
			}
			else if (this.SecondaryReadingsCheckBox.Checked)
			{
				readings = this.ReadSecondaryReadings();
			}
			// Four cases, decided by whether each reading contains the same marker text. Only
			// readings[0] marked shows readings[1] with FirstValueBox. Only readings[1] marked
			// shows readings[0] with SecondValueBox. Neither marked shows both, with FirstValueBox
			// paired to readings[1] and SecondValueBox paired to readings[0]. Both marked shows
			// just prefix, date and a fixed text.
			if (!readings[1].Contains(ResourceStrings.LookupString(-1065948466)) && readings[0].Contains(ResourceStrings.LookupString(-1065948466)))
			{
				caption = string.Concat(new object[]
				{
					prefix,
					ResourceStrings.LookupString(-1065948454),
					dateText,
					ResourceStrings.LookupString(-1065948464),
					this.FirstValueBox.Text,
					readings[1],
					'°',
					ResourceStrings.LookupString(-1065947726)
				});
			}
			else if (readings[1].Contains(ResourceStrings.LookupString(-1065948466)) && !readings[0].Contains(ResourceStrings.LookupString(-1065948466)))
			{
				caption = string.Concat(new object[]
				{
					prefix,
					ResourceStrings.LookupString(-1065948454),
					dateText,
					ResourceStrings.LookupString(-1065948464),
					this.SecondValueBox.Text,
					readings[0],
					'°',
					ResourceStrings.LookupString(-1065947726)
				});
			}
			else if (!readings[1].Contains(ResourceStrings.LookupString(-1065948466)) && !readings[0].Contains(ResourceStrings.LookupString(-1065948466)))
			{
				caption = string.Concat(new object[]
				{
					prefix,
					ResourceStrings.LookupString(-1065948454),
					dateText,
					ResourceStrings.LookupString(-1065948464),
					this.FirstValueBox.Text,
					readings[1],
					'°',
					ResourceStrings.LookupString(-1065948498),
					this.SecondValueBox.Text,
					readings[0],
					'°',
					ResourceStrings.LookupString(-1065947726)
				});
			}
			else
			{
				caption = prefix + ResourceStrings.LookupString(-1065948454) + dateText + ResourceStrings.LookupString(-1065948485);
			}
		}
		else if (this.FtpWeatherCheckBox.Checked)
		{
			// The fetched weather follows lineBreak, which is non-empty only when the prefix/date
			// box is checked.
			caption = string.Concat(new string[]
			{
				prefix,
				ResourceStrings.LookupString(-1065948532),
				dateText,
				lineBreak,
				this.FetchWeatherFromFtp(false)
			});
			lineCount += 1f;
		}
		else if (this.WebTemperatureCheckBox.Checked || this.WebWindCheckBox.Checked || this.WebForecastCheckBox.Checked)
		{
			caption = string.Concat(new string[]
			{
				prefix,
				ResourceStrings.LookupString(-1065948532),
				dateText,
				lineBreak,
				this.FetchWeatherHtml(false)
			});
			lineCount += 1f;
		}
		else if (this.ReportTemperatureCheckBox.Checked || this.WeatherReportCheckBox.Checked || this.ReportRainCheckBox.Checked)
		{
			caption = string.Concat(new string[]
			{
				prefix,
				ResourceStrings.LookupString(-1065948532),
				dateText,
				lineBreak,
				this.FetchWeatherReport(false)
			});
			lineCount += 1f;
		}
		else if (this.PrefixDateCheckBox.Checked)
		{
			// With only the prefix/date box on, the caption is a single line of prefix, separator
			// and date.
			caption = prefix + ResourceStrings.LookupString(-1065948532) + dateText;
		}
		// The include file is read again on every draw. A missing file is skipped silently,
		// because File.Exists gates the read.
		if (this.IncludeFileCheck.Checked && File.Exists(this.IncludeFilePath.Text))
		{
			string includedText = File.ReadAllText(this.IncludeFilePath.Text);
			// This list must name every caption source above. With any source on, the file text is
			// appended after a line break. With none on, it becomes the whole caption.
			if (this.PrefixDateCheckBox.Checked || this.WebTemperatureCheckBox.Checked || this.WebWindCheckBox.Checked || this.WebForecastCheckBox.Checked || this.ReportTemperatureCheckBox.Checked || this.WeatherReportCheckBox.Checked || this.ReportRainCheckBox.Checked || this.SecondaryReadingsCheckBox.Checked || this.PrimaryReadingsCheckBox.Checked || this.FtpWeatherCheckBox.Checked)
			{
				caption = caption + ResourceStrings.LookupString(-1065948418) + includedText;
			}
			else
			{
				caption = includedText;
			}
			lineCount += 1f;
		}
		Bitmap bitmap = new Bitmap(bmp);
		// The line height below is taken at the copy's resolution. Mono's libgdiplus gives a copy no
		// resolution (0 dpi, which puts the caption below the picture), so it gets the screen's 96.
		bitmap.SetResolution(96f, 96f);
		Font font = new Font(this.FontNameBox.Text, fontSize);
		size = bitmap.Size;
		// The band starts 0.2 lines above the text top, measured at the 96 dpi set just before.
		// For an 800 px image with a 20 px line height and lineCount 2: 800 - 20 * 2.2 = 756,
		// which is 4 px above the text at 760.
		int bandTop = (int)(size.Height - font.GetHeight(bitmap.VerticalResolution) * (lineCount + 0.2));
		if (this.CaptionBandCheckBox.Checked)
		{
			// DrawCaptionBand paints onto bitmap and returns that same object, so the reassignment
			// keeps one bitmap.
			bitmap = this.DrawCaptionBand(bitmap, bandTop);
		}
		// The Graphics is created after the band is drawn, so the text lands on top of the band.
		Graphics graphics = Graphics.FromImage(bitmap);
		graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
		StringFormat stringFormat = new StringFormat();
		stringFormat.Alignment = StringAlignment.Center;
		size = bitmap.Size;
		// Integer division gives the centre column: a width of 801 gives 400. Centre alignment
		// spreads each caption line evenly around it.
		float x = (float)(size.Width / 2);
		// The caption's top edge is placed so that lineCount lines end exactly at the image bottom.
		// With a 20 px line height, 2 lines and an 800 px image, y = 760.
		float textTop = bitmap.Size.Height - font.GetHeight(bitmap.VerticalResolution) * lineCount;
		// White is used whenever none of the Black, Red or Yellow radios is checked.
		if (this.BlackRadio.Checked)
		{
			graphics.DrawString(caption, font, Brushes.Black, x, textTop, stringFormat);
		}
		else if (this.RedRadio.Checked)
		{
			graphics.DrawString(caption, font, Brushes.Red, x, textTop, stringFormat);
		}
		else if (this.YellowRadio.Checked)
		{
			graphics.DrawString(caption, font, Brushes.Yellow, x, textTop, stringFormat);
		}
		else
		{
			graphics.DrawString(caption, font, Brushes.White, x, textTop, stringFormat);
		}
		graphics.Dispose();
		font.Dispose();
		stringFormat.Dispose();
		return bitmap;
	}

	/// <summary>
	/// One argument, height, serves as both the band bitmap's height and the y at which it is
	/// drawn. Anything past the bottom is clipped. Traced with 800 px and 756: a 756-row band drawn
	/// at 756 leaves 44 visible rows, reaching the bottom whenever height is at least half the
	/// source height.
	/// </summary>
	private Bitmap DrawCaptionBand(Bitmap source, int height)
	{
		// A single black pixel is stretched over the band. Nearest-neighbour sampling keeps every
		// stretched pixel pure black, with no blended edges.
		Bitmap blackPixel = new Bitmap(1, 1);
		blackPixel.SetPixel(0, 0, Color.Black);
		Bitmap band = new Bitmap(source.Width, height);
		Graphics bandGraphics = Graphics.FromImage(band);
		bandGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
		bandGraphics.DrawImage(blackPixel, 0, 0, source.Width * 3, height);
		bandGraphics.Dispose();
		Graphics sourceGraphics = Graphics.FromImage(source);
		Bitmap fadedBand = new Bitmap(band.Width, band.Height);
		Graphics fadedGraphics = Graphics.FromImage(fadedBand);
		System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
		// Matrix33 multiplies each pixel's alpha. A CaptionBandOpacity value of 0.25 leaves the
		// band at 0.75 alpha; 0 gives solid black and 1 gives nothing visible.
		colorMatrix.Matrix33 = 1f - Convert.ToSingle(this.CaptionBandOpacity.Value);
		System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
		// The colour matrix takes effect only while an image is drawn through these attributes, so
		// the band is redrawn into fadedBand to bake in the alpha.
		imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
		Rectangle destRect = new Rectangle(0, 0, fadedBand.Width, fadedBand.Height);
		fadedGraphics.DrawImage(band, destRect, 0, 0, fadedBand.Width, fadedBand.Height, GraphicsUnit.Pixel, imageAttributes);
		// The faded band is placed at the left edge and at y = height, over the caption area.
		sourceGraphics.DrawImage(fadedBand, 0f, (float)height);
		sourceGraphics.Dispose();
		fadedGraphics.Dispose();
		imageAttributes.Dispose();
		blackPixel.Dispose();
		band.Dispose();
		fadedBand.Dispose();
		// The same source instance comes back, now holding the band.
		return source;
	}

	/// <summary>
	/// Draws up to three overlay images onto picture in place, in fixed order, so later overlays
	/// cover earlier ones where they overlap. Each overlay file must exist when its box is checked,
	/// or Image.FromFile throws.
	/// </summary>
	private Bitmap DrawOverlays(Bitmap picture)
	{
		if (this.FirstOverlayCheck.Checked)
		{
			// Image.FromFile keeps the file open until the image is disposed, which the Dispose at
			// the end of this block releases.
			Image overlay = Image.FromFile(this.FirstOverlayPath.Text);
			if (this.FirstOverlayResize.Checked)
			{
				// The scale control is used as the target width in pixels. ComputeScaledSize
				// derives the matching height.
				Size size = CameraCaptureForm.ComputeScaledSize(overlay, (int)this.FirstOverlayScale.Value);
				// loaded keeps the first image's reference so it can be disposed after overlay is
				// reassigned to ResizeImage's result.
				Image loaded = overlay;
				overlay = this.ResizeImage(overlay, size);
				loaded.Dispose();
			}
			Graphics pictureGraphics = Graphics.FromImage(picture);
			Bitmap faded = new Bitmap(overlay.Width, overlay.Height);
			Graphics fadedGraphics = Graphics.FromImage(faded);
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
			// As with the caption band, the opacity control sets alpha to 1 minus its value: 0.4
			// draws the overlay at 0.6 alpha.
			colorMatrix.Matrix33 = 1f - (float)this.FirstOverlayOpacity.Value;
			System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
			imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
			Rectangle destRect = new Rectangle(0, 0, faded.Width, faded.Height);
			fadedGraphics.DrawImage(overlay, destRect, 0, 0, faded.Width, faded.Height, GraphicsUnit.Pixel, imageAttributes);
			// X and Y are pixel offsets of the overlay's top-left corner on picture. Parts beyond
			// picture's edges are clipped.
			pictureGraphics.DrawImage(faded, (float)this.FirstOverlayX.Value, (float)this.FirstOverlayY.Value);
			pictureGraphics.Dispose();
			fadedGraphics.Dispose();
			imageAttributes.Dispose();
			faded.Dispose();
			overlay.Dispose();
		}
		if (this.SecondOverlayCheck.Checked)
		{
			Image overlay = Image.FromFile(this.SecondOverlayPath.Text);
			if (this.SecondOverlayResize.Checked)
			{
				Size size = CameraCaptureForm.ComputeScaledSize(overlay, (int)this.SecondOverlayScale.Value);
				Image loaded = overlay;
				overlay = this.ResizeImage(overlay, size);
				loaded.Dispose();
			}
			Graphics pictureGraphics = Graphics.FromImage(picture);
			Bitmap faded = new Bitmap(overlay.Width, overlay.Height);
			Graphics fadedGraphics = Graphics.FromImage(faded);
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
			colorMatrix.Matrix33 = 1f - (float)this.SecondOverlayOpacity.Value;
			System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
			imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
			Rectangle destRect = new Rectangle(0, 0, faded.Width, faded.Height);
			fadedGraphics.DrawImage(overlay, destRect, 0, 0, faded.Width, faded.Height, GraphicsUnit.Pixel, imageAttributes);
			// The second and third overlays both take their vertical position from SharedOverlayY;
			// only their X offsets differ.
			pictureGraphics.DrawImage(faded, (float)this.SecondOverlayX.Value, (float)this.SharedOverlayY.Value);
			pictureGraphics.Dispose();
			fadedGraphics.Dispose();
			imageAttributes.Dispose();
			faded.Dispose();
			overlay.Dispose();
		}
		if (this.ThirdOverlayCheck.Checked)
		{
			Image overlay = Image.FromFile(this.ThirdOverlayPath.Text);
			if (this.ThirdOverlayResize.Checked)
			{
				Size size = CameraCaptureForm.ComputeScaledSize(overlay, (int)this.ThirdOverlayScale.Value);
				Image loaded = overlay;
				overlay = this.ResizeImage(overlay, size);
				loaded.Dispose();
			}
			Graphics pictureGraphics = Graphics.FromImage(picture);
			Bitmap faded = new Bitmap(overlay.Width, overlay.Height);
			Graphics fadedGraphics = Graphics.FromImage(faded);
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
			colorMatrix.Matrix33 = 1f - (float)this.ThirdOverlayOpacity.Value;
			System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
			imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
			Rectangle destRect = new Rectangle(0, 0, faded.Width, faded.Height);
			fadedGraphics.DrawImage(overlay, destRect, 0, 0, faded.Width, faded.Height, GraphicsUnit.Pixel, imageAttributes);
			pictureGraphics.DrawImage(faded, (float)this.ThirdOverlayX.Value, (float)this.SharedOverlayY.Value);
			pictureGraphics.Dispose();
			fadedGraphics.Dispose();
			imageAttributes.Dispose();
			faded.Dispose();
			overlay.Dispose();
		}
		return picture;
	}

	/// <summary>
	/// Keeps the aspect ratio for a given width. A 400x300 image scaled to width 200 gives height
	/// 200 * 0.75 = 150. Math.Round rounds halves to even, so 112.5 becomes 112.
	/// </summary>
	private static Size ComputeScaledSize(Image image, int width)
	{
		double ratio = (double)image.Height / image.Width;
		double height = width * ratio;
		return new Size(width, (int)Math.Round(height));
	}

	/// <summary>
	/// Starts a process whose file name and arguments both come from looked-up strings.
	/// </summary>
	private void OpenHomepageLink(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start(ResourceStrings.LookupString(-1065972621), ResourceStrings.LookupString(-1065948517));
	}

	/// <summary>
	/// Passing true bypasses the cache and shows the result in a message box.
	/// </summary>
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
	/// Returns formatted temperature, wind and rain text for the station in StationCodeBox. Caption
	/// draws pass false and may get the cached text. Test clicks pass true, which always downloads
	/// and shows a message box.
	/// </summary>
	private string FetchWeatherReport(bool showResult)
	{
		string report = string.Empty;
		string fullReport = string.Empty;
		// Elapsed whole minutes since the last stored fetch; the cast truncates, so 10 min 59 s
		// counts as 10.
		int minutes = (int)TimeSpan.FromTicks(DateTime.Now.Ticks - this.cacheTime.Ticks).TotalMinutes;
		if (!showResult)
		{
			int interval;
			// The zero-, one- and five-minute radios all give a 5-minute interval. Any other state
			// falls through to 60.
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
			// Inclusive test: with interval 10, a result fetched 10 min 59 s ago is reused, and
			// one fetched 11 minutes ago is downloaded again.
			if (minutes <= interval)
			{
				return this.cachedResult;
			}
		}
		Chilkat.Xml xml = new Chilkat.Xml();
		string result;
		try
		{
			// The request URL is a looked-up base followed by the upper-cased station code.
			Chilkat.Xml observation = xml.HttpGet(ResourceStrings.LookupString(-1065948702) + this.StationCodeBox.Text.ToUpper());
			observation.GetChildContent(ResourceStrings.LookupString(-1065948742));
			observation.GetChildContent(ResourceStrings.LookupString(-1065948747));
			observation.GetChildContent(ResourceStrings.LookupString(-1065948796));
			observation.GetChildContent(ResourceStrings.LookupString(-1065948782));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949074));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949061));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949072));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949115));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949102));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949138));
			observation.GetChildContent(ResourceStrings.LookupString(-1065975775));
			observation.GetChildContent(ResourceStrings.LookupString(-1065975683));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949148));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949132));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949157));
			string childContent = observation.GetChildContent(ResourceStrings.LookupString(-1065948952));
			string observationTime = observation.GetChildContent(ResourceStrings.LookupString(-1065948943));
			observation.GetChildContent(ResourceStrings.LookupString(-1065948973));
			string temperature = observation.GetChildContent(ResourceStrings.LookupString(-1065948998));
			string metricTemperature = observation.GetChildContent(ResourceStrings.LookupString(-1065949003));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949056));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949336));
			string windDirection = observation.GetChildContent(ResourceStrings.LookupString(-1065949314));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949361));
			string windSpeed = observation.GetChildContent(ResourceStrings.LookupString(-1065949348));
			string windGust = observation.GetChildContent(ResourceStrings.LookupString(-1065949395));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949391));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949413));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949207));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949185));
			string secondTemperature = observation.GetChildContent(ResourceStrings.LookupString(-1065949247));
			string metricSecondTemperature = observation.GetChildContent(ResourceStrings.LookupString(-1065949232));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949273));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949297));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949284));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949598));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949621));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949607));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949649));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949647));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949671));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949459));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949451));
			string rainInches = observation.GetChildContent(ResourceStrings.LookupString(-1065949485));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949531));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949565));
			observation.GetChildContent(ResourceStrings.LookupString(-1065949551));
			// Walks exactly 20 children from FirstChild. Each one with non-empty content for the
			// looked-up name overwrites report, so the last such value becomes the message's
			// header line.
			if (showResult)
			{
				Chilkat.Xml sibling = observation.FirstChild();
				string value = string.Empty;
				int count = 0;
				do
				{
					value = sibling.GetChildContent(ResourceStrings.LookupString(-1065949061));
					if (value.Length > 0)
					{
						report = value;
					}
					sibling = sibling.NextSibling();
					count++;
				}
				while (count < 20);
				report += ResourceStrings.LookupString(-1065948418);
			}
			// Temperature, wind and rain are all built only inside this block, so the rain box has
			// no effect unless the temperature box is also checked.
			if (this.ReportTemperatureCheckBox.Checked)
			{
				if (this.MetricCheck.Checked)
				{
					report = string.Concat(new object[]
					{
						report,
						ResourceStrings.LookupString(-1065949844),
						metricTemperature,
						'°',
						ResourceStrings.LookupString(-1065949825)
					});
				}
				else
				{
					report = string.Concat(new object[]
					{
						report,
						ResourceStrings.LookupString(-1065949844),
						temperature,
						'°',
						ResourceStrings.LookupString(-1065949835)
					});
				}
				if (this.SecondaryTempCheck.Checked)
				{
					if (this.MetricCheck.Checked)
					{
						report = string.Concat(new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949885),
							metricSecondTemperature,
							'°',
							ResourceStrings.LookupString(-1065949825)
						});
					}
					else
					{
						report = string.Concat(new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949885),
							secondTemperature,
							'°',
							ResourceStrings.LookupString(-1065949835)
						});
					}
				}
				// The unrounded strings are kept for the metric conversion below, which needs the
				// original figures.
				string rawWindSpeed = windSpeed;
				string rawWindGust = windGust;
				double divisor;
				if (this.RoundTensCheck.Checked)
				{
					divisor = 10.0;
				}
				else
				{
					divisor = 1.0;
				}
				windSpeed = Math.Round(Convert.ToDouble(windSpeed) / divisor).ToString();
				windGust = Math.Round(Convert.ToDouble(windGust) / divisor).ToString();
				// Each test looks at the current windDirection, so a replacement made earlier can
				// match a later test; the order of these four checks matters.
				if (windDirection.Contains(ResourceStrings.LookupString(-1065949859)))
				{
					windDirection = ResourceStrings.LookupString(-1065948290);
				}
				if (windDirection.Contains(ResourceStrings.LookupString(-1065949911)))
				{
					windDirection = ResourceStrings.LookupString(-1065947718);
				}
				if (windDirection.Contains(ResourceStrings.LookupString(-1065949914)))
				{
					windDirection = ResourceStrings.LookupString(-1065949901);
				}
				if (windDirection.Contains(ResourceStrings.LookupString(-1065949941)))
				{
					windDirection = ResourceStrings.LookupString(-1065947963);
				}
				// One-character speeds get a fixed looked-up prefix. Directions of one or two
				// characters get a suffix, each length its own; longer directions are left
				// unchanged.
				if (windSpeed.Length == 1)
				{
					windSpeed = ResourceStrings.LookupString(-1065948426) + windSpeed;
				}
				if (windGust.Length == 1)
				{
					windGust = ResourceStrings.LookupString(-1065948426) + windGust;
				}
				if (windDirection.Length == 1)
				{
					windDirection += ResourceStrings.LookupString(-1065948532);
				}
				else if (windDirection.Length == 2)
				{
					windDirection += ResourceStrings.LookupString(-1065948426);
				}
				// Metric conversion uses the unrounded originals kept in rawWindSpeed and rawWindGust
				// and multiplies by 1.609344. 10 becomes 16.09344 before the division by divisor and
				// formatting.
				if (this.MetricCheck.Checked && !rawWindSpeed.Contains(ResourceStrings.LookupString(-1065949945)))
				{
					string metricWindSpeed = (Convert.ToDouble(rawWindSpeed) * 1.609344 / divisor).ToString(ResourceStrings.LookupString(-1065949921));
					string metricWindGust = (Convert.ToDouble(rawWindGust) * 1.609344 / divisor).ToString(ResourceStrings.LookupString(-1065949921));
					if (metricWindSpeed.Length == 1)
					{
						metricWindSpeed = ResourceStrings.LookupString(-1065948426) + metricWindSpeed;
					}
					if (metricWindGust.Length == 1)
					{
						metricWindGust = ResourceStrings.LookupString(-1065948426) + metricWindGust;
					}
					// When the metric gust text contains the marker, the gust part is left out and
					// a different looked-up ending is used.
					if (metricWindGust.Contains(ResourceStrings.LookupString(-1065949945)))
					{
						report = string.Concat(new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							windDirection.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							metricWindSpeed,
							ResourceStrings.LookupString(-1065949699)
						});
					}
					else
					{
						report = string.Concat(new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							windDirection.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							metricWindSpeed,
							ResourceStrings.LookupString(-1065949750),
							metricWindGust
						});
					}
				}
				else if (!rawWindSpeed.Contains(ResourceStrings.LookupString(-1065949945)))
				{
					if (windGust.Contains(ResourceStrings.LookupString(-1065949945)))
					{
						report = string.Concat(new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							windDirection.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							windSpeed,
							ResourceStrings.LookupString(-1065949729)
						});
					}
					else
					{
						report = string.Concat(new object[]
						{
							report,
							ResourceStrings.LookupString(-1065949931),
							windDirection.ToUpper(),
							ResourceStrings.LookupString(-1065949728),
							windSpeed,
							ResourceStrings.LookupString(-1065949740),
							windGust
						});
					}
				}
				DateTime now = DateTime.Now;
				// An observation is treated as stale 10 hours after its own timestamp. An
				// unparsable time throws, which lands in the catch.
				DateTime expiry = Convert.ToDateTime(observationTime).AddHours(10.0);
				int expiryComparison = DateTime.Compare(now, expiry);
				if (this.ReportRainCheckBox.Checked)
				{
					if (this.MetricCheck.Checked)
					{
						double rain = Convert.ToDouble(rainInches);
						// Rain is added only for values from 0 to 30 inches. The metric branch
						// converts to millimetres: 0.5 in becomes 12.7.
						if (rain >= 0.0 && rain <= 30.0)
						{
							report += ResourceStrings.LookupString(-1065949767) + (Convert.ToDouble(rainInches) * 25.4).ToString(ResourceStrings.LookupString(-1065949921)) + ResourceStrings.LookupString(-1065949814);
						}
					}
					else
					{
						double rain = Convert.ToDouble(rainInches);
						if (rain >= 0.0 && rain <= 30.0)
						{
							report = report + ResourceStrings.LookupString(-1065949767) + rainInches + ResourceStrings.LookupString(-1065949824);
						}
					}
				}
				// fullReport keeps the built text, so the test message still shows it after report
				// is replaced for a stale observation.
				fullReport = report;
				if (expiryComparison > 0)
				{
					report = ResourceStrings.LookupString(-1065949794);
				}
			}
			// Backdating by 61 minutes puts cacheTime past even the longest interval of 60. The
			// test result is stored, but the next caption call downloads fresh data.
			if (showResult)
			{
				MessageBox.Show(fullReport + ResourceStrings.LookupString(-1065948418) + childContent);
				this.cachedResult = report;
				this.cacheTime = DateTime.Now.AddMinutes(-61.0);
			}
			else
			{
				this.cachedResult = report;
				this.cacheTime = DateTime.Now;
			}
			result = report;
		}
		catch
		{
			// On any failure the cache is cleared and backdated, so the next call retries. The
			// returned report holds whatever was built before the failure, possibly empty.
			if (showResult)
			{
				MessageBox.Show(ResourceStrings.LookupString(-1065949803));
			}
			this.cachedResult = string.Empty;
			this.cacheTime = DateTime.Now.AddMinutes(-61.0);
			result = report;
		}
		return result;
	}
}
