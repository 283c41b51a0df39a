/*
 * Builds a short weather caption, either from a sensor web API or from a text file on an FTP
 * server, and runs each camera frame through a chain of image adjustments. Both fetchers share
 * cachedResult and cacheTime. A background call returns the cached text while it is younger than
 * the interval chosen by the radio buttons. A foreground call shows the text in a message box and
 * backdates cacheTime so the next background call fetches again. ProcessImage can first replace
 * small bright specks during long exposures, then sharpens and applies brightness, saturation and
 * lightness colour matrices in that order; each matrix step edits the Bitmap it is given and
 * returns that same instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using Kaliko.ImageLibrary;
using Kaliko.ImageLibrary.Filters;

public sealed partial class CameraCaptureForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Returns the caption built from the sensor API response, or an empty string on any failure;
	/// showResult selects a foreground call (message boxes, bypasses the cache) or a silent
	/// background call.
	/// </summary>
	private string FetchWeatherHtml (bool showResult)
	{
		
		string result = string.Empty;
		string temp;
		string wind;
		string windSpeed;
		string forecast;
		int startIndex;
		int startIndex2;
		int endIndex;
		int minutesSinceFetch;
		int allowedMinutes;
	 
		long currentTime = DateTime.Now.Ticks;
	  
		long lastCacheTime = cacheTime.Ticks;

		// The casts truncate the age to whole minutes, so a cache written 5 minutes 59 seconds ago
		// counts as 5.
		minutesSinceFetch = (int)TimeSpan.FromTicks(currentTime - lastCacheTime).TotalMinutes;

		// A foreground call (showResult true) always skips the cache and fetches fresh text.
		if (!showResult)
		{
			if (ZeroMinuteRadio.Checked)
			{
				allowedMinutes = 0;
			}
			else
			{
				if (OneMinuteRadio.Checked)
				{
					allowedMinutes = 1;
				}
				else
				{
					if (FiveMinuteRadio.Checked)
					{
						allowedMinutes = 5;
					}
					else
					{
						if (TenMinuteRadio.Checked)
						{
							allowedMinutes = 10;
						}
						else
						{
							if (FifteenMinuteRadio.Checked)
							{
								allowedMinutes = 15;
							}
							else
							{
								if (ThirtyMinuteRadio.Checked)
								{
									allowedMinutes = 30;
								}
								else
								{
									allowedMinutes = 60;
								}
							}
						}
					}
				}
			}
			
			// The comparison is inclusive, so with the 5-minute setting an age of 5 still returns
			// the cache. With the 0 setting, any call within the first 59 seconds also does.
			if (minutesSinceFetch <= allowedMinutes)
			{
				return cachedResult; 
            }
        }

		
			result = string.Empty;
			temp = "";
			wind = "";
			windSpeed = ""; 
			forecast = "";

			// The node ID comes straight from the text box and is URL-escaped, so spaces or
			// ampersands in it cannot break the query string.
			string url = string.Format(@"http://sensors.example/api.php?APIKEY=<SENSOR_API_KEY>&Operation=get&NodeID={0}", Uri.EscapeDataString(this.SensorNodeIdBox.Text));

			Chilkat.Http http = new Chilkat.Http();
			bool success = http.UnlockComponent("<CHILKAT_HTTP_UNLOCK_CODE>");

			// This message appears even for background calls, unlike the connection errors below,
			// which only show when showResult is true.
			if (success != true)
			{
				MessageBox.Show("An error occurred with Decode");
				
				//Cannot continue
				return result;
			}

			string websiteData;
			try
			{
				//Assign source code to websiteData 
				websiteData = http.QuickGetStr(url);
			}
    
			catch
			{

				// A thrown request leaves the cache untouched, so later background calls keep
				// returning the old text until it expires.
				if (showResult == true)
				{
					MessageBox.Show("Unable to Connect - Please try again.");
				}
				
				return result;
			} 
    
			try
			{ 				

				//If cannot connect
				if (websiteData.Length == 0)
				{
					if (showResult == true)
					{
						MessageBox.Show("Unable to Connect - Please try again.");
					}

					return result;
				}
    
  
				//Get Temp Source code data
				if (WebTemperatureCheckBox.Checked == true)
				{
					// If "C2" is absent, IndexOf returns -1, the next search starts at 0 and the
					// check below skips the value.
					startIndex = websiteData.IndexOf("C2");
					startIndex2 = websiteData.IndexOf("V_TEMP", Math.Max(startIndex, 0));

					// Both markers must be found at a position past zero. The reading is the 5
					// characters starting 30 past V_TEMP; for example, V_TEMP at 1000 yields
					// characters 1030 to 1034.
					if (startIndex > 0 && startIndex2 > 0)
					{
						temp = websiteData.Substring(startIndex2 + 30 , 5);
					}

                   
					// The caption is assigned here rather than appended, and it is written even
					// when no value was found, which leaves only the prefix and the unit.
					result = "V_TEMP" + temp + '°' + "C";

				}
				
			
				//Get Wind Direction Source code data
				if (WebWindCheckBox.Checked == true)
				{
					startIndex = websiteData.IndexOf("ax15");
					startIndex2 = websiteData.IndexOf("V_TEMP", Math.Max(startIndex, 0));
					
					// The wind text runs from 31 characters past V_TEMP up to the next "H1".
					// Non-breaking-space entities become spaces and the ends are trimmed.
					endIndex = websiteData.IndexOf("H1", Math.Max(startIndex2, 0));

					if (startIndex > 0 && startIndex2 > 0)
					{
						wind = websiteData.Substring(startIndex2 + 31, (endIndex - startIndex2 - 31));
						wind = wind.Replace("&nbsp;", " ");
						wind = wind.Trim();
					}
                    result += " " + wind; 

					// Wind speed uses the same slicing as direction, anchored on "ax3" instead of
					// "ax15".
					startIndex = websiteData.IndexOf("ax3");
					startIndex2 = websiteData.IndexOf("V_TEMP", Math.Max(startIndex, 0));
					endIndex = websiteData.IndexOf("H1", Math.Max(startIndex2, 0));

					if (startIndex > 0 && startIndex2 > 0)
					{
						windSpeed = websiteData.Substring(startIndex2 + 31, (endIndex - startIndex2 - 31));
						windSpeed = windSpeed.Replace("&nbsp;", " ");
						windSpeed = windSpeed.Trim();
					}

					result += " " + windSpeed;

				}
				
				//Get Next Weather Source code data
				if (WebForecastCheckBox.Checked == true)
				{
					startIndex = websiteData.IndexOf("Next24Hrs");
					startIndex2 = websiteData.IndexOf("V_TEMP", Math.Max(startIndex, 0));

					if (startIndex > 0 && startIndex2 > 0)
					{
						char[] removeStrings = new char[]{'/', ' ', 't', 'd', '<', '>'};
						// The forecast is the 8 characters starting 7 before V_TEMP. Trim removes
						// the listed characters only at the ends, and that includes the letters t
						// and d as well as tag punctuation.
						forecast = websiteData.Substring(startIndex2 - 7, 8);
						forecast = forecast.Trim(removeStrings);
					}

					result += " W: " + forecast + "!";

				}

				// Substitution runs before the cache is written, so the cached text already has the
				// user's overlay text swapped in.
				if (replaceCheckBox.Checked == true)
				{
					// Each Replace runs over the whole caption, including numeric readings and
					// text put in by earlier steps, so the order of these blocks decides the final
					// text.
					if (result.Contains("C2"))
					{
						result = result.Replace("C2", degreeSymbolBox.Text);
					}
					
					if (result.Contains("TW"))
					{
						result = result.Replace("TW", degreeSuffixBox.Text + "~");
					}
					
					if (result.Contains("TN"))
					{
						result = result.Replace("TN", templateValueBox13.Text + "~");
					}

					// Single digits are swapped wherever they occur, so the digits of the
					// temperature and speed readings are replaced as well.
					if (result.Contains("9"))
					{
						result = result.Replace("9", templateValueBox12.Text);
					}
					if (result.Contains("8"))
					{
						result = result.Replace("8", templateValueBox11.Text);
					}
					
					if (result.Contains("7"))
					{
						result = result.Replace("7", " " + templateValueBox10.Text);
					}
					
					if (result.Contains("6"))
					{
						result = result.Replace("6", " " + templateValueBox9.Text);
					}
					
					if (result.Contains("5"))
					{
						result = result.Replace("5", templateValueBox22.Text);
					}
					
					// Longer tokens are handled before the shorter ones they contain: "msb", "mss"
					// and "mms" before "ms", "ss" before "s", and "C4" and "C3" before "C". If
					// that order is reversed, the longer tokens can never match.
					if (result.Contains("msb"))
					{
						result = result.Replace("msb", templateValueBox22.Text);
					}
					
					if (result.Contains("mss"))
					{
						result = result.Replace("mss", " " + templateValueBox8.Text + " ");
					}
					
					if (result.Contains("mms"))
					{
						result = result.Replace("mms", " " + templateValueBox6.Text + " ");
					}
					
					if (result.Contains("ms"))
					{
						result = result.Replace("ms", " " + templateValueBox7.Text + " ");
					}
					
					if (result.Contains("ss"))
					{
						result = result.Replace("ss", " " + templateValueBox5.Text + " ");
					}
					
					if (result.Contains("s"))
					{
						result = result.Replace("s", " " + templateValueBox4.Text + " ");
					}
					
					
					if (result.Contains("mth"))
					{
						result = result.Replace("mth", " " + templateValueBox21.Text + " ");
					}
					
					if (result.Contains("m"))
					{
						result = result.Replace("m", " " + templateValueBox3.Text + " ");
					}
					
					if (result.Contains("h"))
					{
						result = result.Replace("h", " " + templateValueBox2.Text + " ");
					}
					
					if (result.Contains("d"))
					{
						result = result.Replace("d", " " + templateValueBox1.Text + " ");
					}
					
					if (result.Contains("Y"))
					{
						result = result.Replace("Y", " " + templateValueBox20.Text + " ");
					}
					
					if (result.Contains("C4"))
					{
						result = result .Replace("C4", " " + templateValueBox19.Text + " ");
					}
					if (result.Contains("C3"))
					{
						result = result .Replace("C3", " " + templateValueBox18.Text + " ");
					}
					if (result.Contains("C"))
					{
						result = result .Replace("C", " " + templateValueBox17.Text + " ");
					}
					// The last three tokens come from the resource table and are matched after all
					// the single letters above have already been replaced.
					if (result.Contains(ResourceStrings.LookupString(-1065950866)))
					{
						result = result .Replace(ResourceStrings.LookupString(-1065950866), " " + templateValueBox16.Text + " ");
					}
					if (result.Contains(ResourceStrings.LookupString(-1065950854)))
					{
						result = result .Replace(ResourceStrings.LookupString(-1065950854), " " + templateValueBox15.Text + " ");
					}
					if (result.Contains(ResourceStrings.LookupString(-1065950857)))
					{
						result = result .Replace(ResourceStrings.LookupString(-1065950857), " " + templateValueBox14.Text + " ");
					}
				}


				if (showResult == true)
				{
					MessageBox.Show(result);
					cachedResult = result;
					// Backdating by 61 minutes puts the cache past the largest interval, 60, so
					// the next background call fetches again instead of reusing text shown in the
					// foreground.
					cacheTime = DateTime.Now.AddMinutes(-61);
				}
				else
				{
					cachedResult = result;
					// Only a background fetch stamps the current time, which starts the interval
					// chosen by the radio buttons.
					cacheTime = DateTime.Now;
				}
				
			}

			catch 
			{
				if (showResult == true)
				{
					MessageBox.Show("Unable to Connect - Please try again.");
				}

				// Any parsing exception clears the cache and backdates it, so the next background
				// call fetches again instead of returning stale text.
				cachedResult = string.Empty;
				cacheTime = DateTime.Now.AddMinutes(-61);
				
				//Cannot Connect
				return result;
			}
		
		

		return result;
	}
	
	/// <summary>
	/// Returns a caption built from a per-station text file on the FTP server, with the same cache,
	/// interval and showResult rules as FetchWeatherHtml, or an empty string on failure.
	/// </summary>
	private string FetchWeatherFromFtp(bool showResult)
	{
		string result = string.Empty;
		int startIndex;
		int endIndex;
		string temp;
		Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
		int minutesSinceFetch;
		int allowedMinutes;
		bool success;

		long currentTime = DateTime.Now.Ticks;
	  
		long lastCacheTime = cacheTime.Ticks;

		minutesSinceFetch = (int)TimeSpan.FromTicks(currentTime - lastCacheTime).TotalMinutes;

		if (!showResult)
		{
			if (ZeroMinuteRadio.Checked)
			{
				allowedMinutes = 0;
			}
			else
			{
				if (OneMinuteRadio.Checked)
				{
					allowedMinutes = 1;
				}
				else
				{
					if (FiveMinuteRadio.Checked)
					{
						allowedMinutes = 5;
					}
					else
					{
						if (TenMinuteRadio.Checked)
						{
							allowedMinutes = 10;
						}
						else
						{
							if (FifteenMinuteRadio.Checked)
							{
								allowedMinutes = 15;
							}
							else
							{
								if (ThirtyMinuteRadio.Checked)
								{
									allowedMinutes = 30;
								}
								else
								{
									allowedMinutes = 60;
								}
							}
						}
					}
				}
			}
			
			if (minutesSinceFetch <= allowedMinutes)
			{
				return cachedResult; 
            }
        }

		 
		try
		{

			//If it cannot unlock ftp then return no result
			success = ftp.UnlockComponent("<CHILKAT_FTP_UNLOCK_CODE>");
			
			if (success != true)
			{
				return result;
			}


			//Connect to the FTP Server
			ftp.Hostname = "ftp.weatherhost.example";
			ftp.Username = "<FTP_LOGIN>";
			ftp.Password = "<FTP_LOGIN>";
			
			// Passive mode makes the client open the data connection, which the file download
			// needs.
			ftp.Passive = true;
			
			//Connect and logon
			
			success = ftp.Connect();
			
			if (success != true)
			{
				return result;
			}

			//Connect to the right directory.
			success = ftp.ChangeRemoteDir("httpdocs/wssimages/");
			
			if (success != true)
			{
				ftp.Disconnect();
				return result;
			}

            // The station name is upper-cased and trimmed before the fixed suffix is added. For
            // example, " abc" becomes "ABC_TEMPSOURCEDATA.txt".
            string filename = remoteFileBox.Text.ToUpper().Trim() + "_TEMPSOURCEDATA.txt";
			string websiteData;
			//Assign source code to websiteData 
			websiteData = ftp.GetRemoteFileTextData(filename );
			  

			// A null result means the download failed. The connection is closed before returning,
			// as on every early exit after Connect.
			if (websiteData == null)
			{
				ftp.Disconnect();
				
				if (showResult == true)
				{
					MessageBox.Show("Unable to Connect - Please try again.");
				}
				
				//If cannot connect
				return result;
			}
  

			//Get start code data
			startIndex = websiteData.IndexOf("HtmlCode2>");
			endIndex = websiteData.IndexOf("<", Math.Max(startIndex, 0));

			if (startIndex == -1 || endIndex == -1)
			{
				ftp.Disconnect();
				return result;
			}
            // The slice starts at the "HtmlCode2>" marker itself, so the marker text is part of
            // temp, and it stops just before the next "<".
            temp = websiteData.Substring(startIndex, endIndex - startIndex);
			temp = temp.Replace("_", string.Empty);
			// Underscores are removed first, so the code "030364" is only found if it is written
			// without underscores.
			temp = temp.Replace("030364", "Next 24Hrs        ");

			for (int b = 0; b < 4; b++)
			{
				startIndex = temp.IndexOf("<");
				endIndex = temp.IndexOf(">");

				if (startIndex != -1 && endIndex != -1)
				{
					temp = temp.Remove(startIndex , (endIndex - startIndex + 1));
				}
			}

           
			try
			{
				temp = temp.Replace(" &nbsp All Rights Reserved    ", string.Empty);
				
			}
			catch
			{}

			try
			{
				temp = temp.Replace("&nbsp;" , " ");
			}

			catch
			{}
           

            startIndex = websiteData.IndexOf("V_TEMP");
			// The search for "C" is limited to the 25 characters from V_TEMP onward. The reading
			// then runs from V_TEMP through that C, inclusive.
			endIndex = websiteData.IndexOf("C", startIndex, 25);


			if (startIndex == -1 || endIndex == -1)
			{
				ftp.Disconnect();
				return result;
			}
            try
            {
                result = websiteData.Substring(startIndex, endIndex - startIndex + 1);
                result = result.Replace("&#176;", '°' + "C");
                // The temperature slice comes first and the text from the HtmlCode2 block follows
                // it after one space.
                result = result + " " + temp;
			}
			catch
            {
                ftp.Disconnect();
				return result;
			}

			// The substitution table is the same as in FetchWeatherHtml, and its order rules apply
			// in the same way.
			if (replaceCheckBox.Checked == true)
			{
				if (result.Contains("C2"))
				{
					result = result.Replace("C2", degreeSymbolBox.Text);
				}
				
				if (result.Contains("TW"))
				{
					result = result.Replace("TW", degreeSuffixBox.Text + "~");
				}
					
				if (result.Contains("TN"))
				{
					result = result.Replace("TN", templateValueBox13.Text + "~");
				}

				if (result.Contains("9"))
				{
					result = result.Replace("9", templateValueBox12.Text);
				}
				if (result.Contains("8"))
				{
					result = result.Replace("8", templateValueBox11.Text);
				}
					
				if (result.Contains("7"))
				{
					result = result.Replace("7", " " + templateValueBox10.Text);
				}
					
				if (result.Contains("6"))
				{
					result = result.Replace("6", " " + templateValueBox9.Text);
				}
					
				if (result.Contains("5"))
				{
					result = result.Replace("5", templateValueBox22.Text);
				}
					
				if (result.Contains("msb"))
				{
					result = result.Replace("msb", templateValueBox22.Text);
				}
					
				if (result.Contains("mss"))
				{
					result = result.Replace("mss", " " + templateValueBox8.Text + " ");
				}
					
				if (result.Contains("mms"))
				{
					result = result.Replace("mms", " " + templateValueBox6.Text + " ");
				}
					
				if (result.Contains("ms"))
				{
					result = result.Replace("ms", " " + templateValueBox7.Text + " ");
				}
					
				if (result.Contains("ss"))
				{
					result = result.Replace("ss", " " + templateValueBox5.Text + " ");
				}
					
				if (result.Contains("s"))
				{
					result = result.Replace("s", " " + templateValueBox4.Text + " ");
				}
					
					
				if (result.Contains("mth"))
				{
					result = result.Replace("mth", " " + templateValueBox21.Text + " ");
				}
					
				if (result.Contains("m"))
				{
					result = result.Replace("m", " " + templateValueBox3.Text + " ");
				}
					
				if (result.Contains("h"))
				{
					result = result.Replace("h", " " + templateValueBox2.Text + " ");
				}
					
				if (result.Contains("d"))
				{
					result = result.Replace("d", " " + templateValueBox1.Text + " ");
				}
					
				if (result.Contains("Y"))
				{
					result = result.Replace("Y", " " + templateValueBox20.Text + " ");
				}
					
				if (result.Contains("C4"))
				{
					result = result .Replace("C4", " " + templateValueBox19.Text + " ");
				}
				if (result.Contains("C3"))
				{
					result = result .Replace("C3", " " + templateValueBox18.Text + " ");
				}
				if (result.Contains("C"))
				{
					result = result .Replace("C", " " + templateValueBox17.Text + " ");
				}
				if (result.Contains(ResourceStrings.LookupString(-1065950866)))
				{
					result = result .Replace(ResourceStrings.LookupString(-1065950866), " " + templateValueBox16.Text + " ");
				}
				if (result.Contains(ResourceStrings.LookupString(-1065950854)))
				{
					result = result .Replace(ResourceStrings.LookupString(-1065950854), " " + templateValueBox15.Text + " ");
				}
				if (result.Contains(ResourceStrings.LookupString(-1065950857)))
				{
					result = result .Replace(ResourceStrings.LookupString(-1065950857), " " + templateValueBox14.Text + " ");
				}
			}

            if (showResult == true)
			{
				MessageBox.Show(result);
				cachedResult = result;
				cacheTime = DateTime.Now.AddMinutes(-61);
			}
			else
			{
				cachedResult = result;
				cacheTime = DateTime.Now;
			}
        	
			// On success the connection is closed only after the cache has been written.
			ftp.Disconnect();


	}
		catch
		{
			// Any exception, including one from a negative index in the searches above, lands
			// here. It disconnects, clears the cache and backdates it.
			ftp.Disconnect();

			if (showResult == true)
			{
				MessageBox.Show("Unable to Connect - Please try again.");
			}

			cachedResult = string.Empty;
			cacheTime = DateTime.Now.AddMinutes(-61);
			
			//Cannot Connect
			return result;
		}

		
		return result;
	}
	
	
	/// <summary>
	/// Applies the optional speck mask, sharpening, brightness, saturation and lightness to a frame
	/// in that order. It returns the resulting Bitmap, which may be a new instance when the mask or
	/// unsharp steps run.
	/// </summary>
	private Bitmap ProcessImage (Bitmap b)
	{
		AForge.Imaging.Filters.Threshold thresholdFilter;
		AForge.Imaging.Filters.ApplyMask applyMask;
		AForge.Imaging.Filters.Subtract subtract;
		AForge.Imaging.Filters.Grayscale filterGrayscale;
		AForge.Imaging.Filters.Add add;
		AForge.Imaging.Filters.Median median;
		Bitmap smoothed;
		Bitmap smoothedGray;
		Bitmap sourceGray;
		AForge.Imaging.Filters.Invert filterInvert;
		AForge.Imaging.Filters.Dilatation3x3 filterDilatation;
        Bitmap mask;
		Bitmap smoothedPart;
		Bitmap originalPart;
		Bitmap invertedMask;
		Bitmap difference;

		// The background mask runs only during the long exposure. It subtracts a median-blurred
		// grey copy from the grey frame, thresholds and dilates the difference into a mask, then
		// blends the median image inside the mask with the original outside it.
		if (maskCheckBox.Checked == true && LongExposureOn == true)
		{
			median = new AForge.Imaging.Filters.Median();
			// These are the BT.709 luma weights, so both grey copies are computed the same way and
			// can be compared pixel by pixel.
			filterGrayscale = new AForge.Imaging.Filters.Grayscale(0.2125, 0.7154, 0.0721);
			thresholdFilter = new AForge.Imaging.Filters.Threshold((int) MaskThresholdBox.Value);
			filterInvert = new AForge.Imaging.Filters.Invert();
			filterDilatation = new AForge.Imaging.Filters.Dilatation3x3();
			
			smoothed = median.Apply(b);
		
			smoothedGray = filterGrayscale.Apply(smoothed);
			sourceGray = filterGrayscale.Apply(b);

			subtract = new AForge.Imaging.Filters.Subtract(smoothedGray);
			// Subtract computes source minus overlay, clamped at 0. Only pixels brighter than
			// their median-smoothed surroundings stay non-zero.
			difference = subtract.Apply(sourceGray);
			
			// Pixels whose difference reaches the box value become white and all others black, so
			// a higher threshold marks fewer specks.
			Bitmap thresholded = thresholdFilter.Apply(difference);
			// Dilation grows each marked speck by one pixel on every side, so the speck's fringe
			// is also taken from the smoothed image.
			mask = filterDilatation.Apply(thresholded);

			invertedMask = filterInvert.Apply(mask);
			
			applyMask = new AForge.Imaging.Filters.ApplyMask(mask);
            smoothedPart = applyMask.Apply(smoothed);
			
			applyMask = new AForge.Imaging.Filters.ApplyMask(invertedMask);
            
            originalPart = applyMask.Apply(b);
			
			// The two masked parts never overlap, since each pixel is kept in only one of them.
			// Adding them therefore rebuilds a full frame without clipping.
			add = new AForge.Imaging.Filters.Add(smoothedPart);
			
			b = add.Apply(originalPart);
			// Every intermediate bitmap is disposed here. The frame originally passed in is not
			// disposed by this method.
			smoothed.Dispose();
			smoothedGray.Dispose();
			sourceGray.Dispose();
			difference.Dispose();
			thresholded.Dispose();
			mask.Dispose();
			invertedMask.Dispose();
			smoothedPart.Dispose();
			originalPart.Dispose();
		}
		

	double sharpness;

	sharpness = sharpenTrackBar.Value / 10.0;
	
	double edgeWeight;
	// The centre weight minus four times the edge weight always equals 1, so flat areas keep their
	// brightness. For example, a track bar value of 20 gives 2 at the centre and -0.25 at each
	// edge.
	edgeWeight = (sharpness - 1) / 4;
	
	ConvolutionKernel sharpenKernel = new ConvolutionKernel();
	sharpenKernel.TopLeft = 0;
	sharpenKernel.Top = -edgeWeight;
	sharpenKernel.TopRight = 0;
	sharpenKernel.Left = -edgeWeight;
	sharpenKernel.Center = sharpness;
	sharpenKernel.Right = -edgeWeight;
	
    sharpenKernel.BottomLeft = 0;
	sharpenKernel.Bottom = -edgeWeight;
	sharpenKernel.BottomRight = 0;
	
	sharpenKernel.Divisor = 1;
	sharpenKernel.Offset = 0;


	double sharpenAmount;
	// Sharpening runs only when the track bar is above 10, because at 10 or below the kernel would
	// be the identity or would blur.
	if (sharpness > 1)
		{
		if (sharpenCheckBox.Checked == true)
		{
            
            
            sharpenAmount = Convert.ToDouble(sharpenAmountBox.Value);
			
			int sharpenThreshold;
            sharpenThreshold = (int) unsharpThresholdBox.Value;
			
			 MemoryStream ms;
            
            KalikoImage kalikoImage = new KalikoImage(b);
            // The radius grows with sharpness: (c-1)*1.2, so c=1.5 gives 0.6.
            kalikoImage.ApplyFilter(new UnsharpMaskFilter((float)sharpenAmount, (float)((sharpness - 1) * 1.2), sharpenThreshold));
			ms = new MemoryStream();
			
			// The filtered image is written to a BMP stream and read back as a new Bitmap, so
			// later steps get a System.Drawing bitmap.
			kalikoImage.SaveBmp(ms);
			// The stream must be rewound, or Image.FromStream would start reading at its end.
			ms.Position = 0L;

                       
            b = (Bitmap) System.Drawing.Image.FromStream(ms);
        
		}
			else
		{
			b = ApplyConvolution(b, sharpenKernel);                            
		}
	}

	float brightnessAmount;
	// Each track bar step adds 3 percent gain; for example, a value of 10 scales every channel by
	// 1.3.
	brightnessAmount = (1.0f + (float) (0.03 * exposureTrackBar.Value));
	
	b = ApplyBrightnessMatrix(b, brightnessAmount );

	
	float saturationAmount;
	// A value of 0 gives 1, which is the identity for the saturation matrix; negative values move
	// toward the grey weights.
	saturationAmount = (255 + saturationTrackBar.Value) / 255.0f;

	b = ApplySaturationMatrix(b, saturationAmount);

	
	float lightnessAmount;
	// Each step adds 0.03 to every channel in GDI+'s 0 to 1 colour range, which is about 7.65 of
	// 255 levels.
	lightnessAmount = (float) (0.03 * lightnessTrackBar.Value);
	
	b = ApplyLightnessMatrix(b, lightnessAmount);

	return b;
	
	
	}

	/// <summary>
	/// Adds the same offset to the red, green and blue channels by drawing the image onto itself
	/// through a colour matrix, then returns the same instance.
	/// </summary>
	private Bitmap ApplyLightnessMatrix(Bitmap image, float lightness)
	{
		float[][] ptsArray;
        Graphics g = Graphics.FromImage(image);
		System.Drawing.Imaging.ImageAttributes attributes;
		attributes = new System.Drawing.Imaging.ImageAttributes();

		ptsArray = new float[5][];
		
		ptsArray[0] = new float[]{1, 0, 0, 0, 0};
		ptsArray[1] = new float[]{0, 1, 0, 0, 0};
		ptsArray[2] = new float[]{0,0,1,0,0};
		ptsArray[3] = new float[]{0,0,0,1,0};
		// In a GDI+ ColorMatrix the fifth row is the translation row, so this adds lightness to
		// each colour channel and leaves alpha alone.
		ptsArray[4] = new float[]{lightness,lightness,lightness,0,1};
		
		System.Drawing.Imaging.ColorMatrix clrMatrix;
	
		clrMatrix = new System.Drawing.Imaging.ColorMatrix(ptsArray);
		attributes.SetColorMatrix(clrMatrix); 
		g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel,attributes); 
		g.Dispose();
		attributes.Dispose();
		
		return image;
	}
	
	/// <summary>
	/// Blends each pixel between its weighted grey value and its original colour by drawing the
	/// image onto itself, then returns the same instance.
	/// </summary>
	private Bitmap ApplySaturationMatrix(Bitmap image, float saturation)
	{

		float greyShare;
		float red;
		float green;
		float blue;
		System.Drawing.Imaging.ImageAttributes att;
		
		// These are luminance weights. saturation=1 gives the identity, and 0 gives full greyscale
		// with each channel equal to the weighted sum.
		greyShare = 1 - saturation;
		red = 0.3086f * greyShare;
		green = 0.6094f * greyShare;
		blue = 0.0820f * greyShare;

		float[][] mat;

		mat = new float[5][];
		// Each row sums that channel's grey share into all outputs, plus the saturation factor on
		// the diagonal. Values above 1 push colours away from grey.
		mat[0] = new float[]{red + saturation, red, red, 0, 0};
		mat[1] = new float[]{green , green + saturation, green, 0, 0};
		mat[2] = new float[]{blue, blue, blue + saturation, 0, 0};
		mat[3] = new float[]{0, 0, 0, 1, 0};
		mat[4] = new float[]{0, 0, 0, 0, 1};

		System.Drawing.Graphics gh;
		gh = System.Drawing.Graphics.FromImage(image);
		
		System.Drawing.Imaging.ColorMatrix ma;
		ma = new System.Drawing.Imaging.ColorMatrix(mat);
		
		att = new System.Drawing.Imaging.ImageAttributes();
		att.SetColorMatrix(ma);


	  
		gh.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, att);
		gh.Dispose();
		att.Dispose();

		return image;

	}
	
	/// <summary>
	/// Multiplies every colour channel by brightness and draws the image onto itself, then returns
	/// the same instance.
	/// </summary>
	private Bitmap ApplyBrightnessMatrix(Bitmap image, float brightness)
	{
		float[][] mtx;
		Graphics g = System.Drawing.Graphics.FromImage(image);

		mtx = new float[5][];
		mtx[0] = new float[]{brightness, 0, 0, 0, 0};
		mtx[1] = new float[]{0, brightness, 0, 0, 0};
		mtx[2] = new float[]{0, 0, brightness, 0, 0};
		mtx[3] = new float[]{0, 0, 0, 1, 0};
		// Besides the gain, this row adds 0.001 to each channel, which is about a quarter of one
		// level.
		mtx[4] = new float[]{.001f,.001f,.001f, 0, 1};

		System.Drawing.Imaging.ImageAttributes att;
		System.Drawing.Imaging.ColorMatrix cmtx;

		cmtx = new System.Drawing.Imaging.ColorMatrix(mtx);
		att = new System.Drawing.Imaging.ImageAttributes();
		att.SetColorMatrix(cmtx);
		g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, att);
		g.Dispose();
		att.Dispose();
		return image;
	}

	/// <summary>
	/// Applies a 3x3 kernel to each channel of a 24-bit copy, writing results back into the image
	/// it was given. The outer one-pixel border is left unchanged.
	/// </summary>
	public unsafe Bitmap ApplyConvolution(Bitmap image, ConvolutionKernel kernel)
	{
		double Answer;

		// Neighbours are read from the clone, so every output uses the original pixel values
		// rather than values already sharpened earlier in the pass.
		Bitmap copy = (Bitmap) image.Clone();

		BitmapData BmpData1 = image.LockBits(
			new Rectangle(0, 0, image.Width, image.Height),
			ImageLockMode.ReadWrite,
			PixelFormat.Format24bppRgb);
		BitmapData BmpData2 = copy.LockBits(
			new Rectangle(0, 0, copy.Width, copy.Height),
			ImageLockMode.ReadWrite,
			PixelFormat.Format24bppRgb);
		int Stride = BmpData1.Stride;
		int Stride2 = Stride * 2;
		System.IntPtr Scan0 = BmpData1.Scan0;
		System.IntPtr SrcScan0 = BmpData2.Scan0;
		byte* p = (byte*) (void*) Scan0;
		byte* pSCR = (byte*) (void*) SrcScan0;
		// After a row the pointers have moved (Width minus 2) times 3 bytes, and this offset
		// brings them to the next row's start. For example, width 100 and stride 300 gives 294
		// plus 6.
		int OffSet = Stride + 6 - image.Width * 3;
		int Width = image.Width - 2;
		int Height = image.Height - 2;
		int Y;
		int X;

		for (Y = 0; Y < Height; ++Y)
		{
			for (X = 0; X < Width; ++X)
			{
				// Results are divided by Divisor and offset by Offset, then clamped to 0..255 before
				// writing to the centre pixel.
				Answer = ((pSCR[2] * kernel.TopLeft) + (pSCR[5] * kernel.Top) +
					(pSCR[8] * kernel.TopRight) + (pSCR[2 + Stride] * kernel.Left) +
					(pSCR[5 + Stride] * kernel.Center) + (pSCR[8 + Stride] * kernel.Right) +
					(pSCR[2 + Stride2] * kernel.BottomLeft) + (pSCR[5 + Stride2] * kernel.Bottom) +
					(pSCR[8 + Stride2] * kernel.BottomRight)) / kernel.Divisor + kernel.Offset;

				if (Answer < 0)
					Answer = 0;
				if (Answer > 255)
					Answer = 255;

				// In 24bppRgb memory the byte order is blue, green, red, so bytes 2, 5 and 8 are
				// red and the result goes to the centre pixel's red byte.
				p[5 + Stride] = (byte) Answer;

				Answer = ((pSCR[1] * kernel.TopLeft) + (pSCR[4] * kernel.Top) +
					(pSCR[7] * kernel.TopRight) + (pSCR[1 + Stride] * kernel.Left) +
					(pSCR[4 + Stride] * kernel.Center) + (pSCR[7 + Stride] * kernel.Right) +
					(pSCR[1 + Stride2] * kernel.BottomLeft) + (pSCR[4 + Stride2] * kernel.Bottom) +
					(pSCR[7 + Stride2] * kernel.BottomRight)) / kernel.Divisor + kernel.Offset;
				if (Answer < 0)
					Answer = 0;
				if (Answer > 255)
					Answer = 255;

				p[4 + Stride] = (byte) Answer;

				Answer = ((pSCR[0] * kernel.TopLeft) + (pSCR[3] * kernel.Top) +
					(pSCR[6] * kernel.TopRight) + (pSCR[0 + Stride] * kernel.Left) +
					(pSCR[3 + Stride] * kernel.Center) + (pSCR[6 + Stride] * kernel.Right) +
					(pSCR[0 + Stride2] * kernel.BottomLeft) + (pSCR[3 + Stride2] * kernel.Bottom) +
					(pSCR[6 + Stride2] * kernel.BottomRight)) / kernel.Divisor + kernel.Offset;
				if (Answer < 0)
					Answer = 0;
				if (Answer > 255)
					Answer = 255;

				p[3 + Stride] = (byte) Answer;

				// Both pointers move one pixel at a time, which keeps the read window and the
				// write position aligned.
				p += 3;
				pSCR += 3;

			}

			p += OffSet;
			pSCR += OffSet;
		}
		image.UnlockBits(BmpData1);
		copy.UnlockBits(BmpData2);
		copy.Dispose();

		return image;
	}

}
