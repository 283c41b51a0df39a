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
	private string FetchWeatherHtml (bool fg)
	{
		
		string result = string.Empty;
		string temp;
		string wind;
		string wSpeed;
		string helper;
		int startIndex;
		int startIndex2;
		int endIndex;
		int minutesSinceCapture;
		int allowedMinutes;
	 
		long currentTime = DateTime.Now.Ticks;
	  
		long lastCacheTime = cacheTime.Ticks;

		// Whole minutes since the last cache write, truncated toward zero; 89 seconds gives 1.
		minutesSinceCapture = (int)TimeSpan.FromTicks(currentTime - lastCacheTime).TotalMinutes;

		// A foreground call (fg true) always skips the cache and fetches fresh text.
		if (!fg)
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
			
			// Background calls reuse the cached text while it is within the chosen interval. The
			// comparison is inclusive and the minutes are truncated, so the "0" setting still
			// reuses text fetched under a minute ago, and "1" reuses it for just under two
			// minutes.
			if (minutesSinceCapture <= allowedMinutes)
			{
				return cachedResult; 
            }
        }

		
			result = string.Empty;
			temp = "";
			wind = "";
			wSpeed = ""; 
			helper = "";

			string fileName_Loc = string.Format(@"http://sensors.example/api.php?APIKEY=<SENSOR_API_KEY>&Operation=get&NodeID={0}", Uri.EscapeDataString(this.SensorNodeIdBox.Text));

			Chilkat.Http http = new Chilkat.Http();
			bool success = http.UnlockComponent("<CHILKAT_HTTP_UNLOCK_CODE>");

			if (success != true)
			{
				MessageBox.Show("An error occurred with Decode");
				
				//Cannot continue
				return result;
			}

			string websiteData_Loc;
			try
			{
				//Assign source code to websiteData 
				websiteData_Loc = http.QuickGetStr(fileName_Loc);
			}
    
			catch
			{

				if (fg == true)
				{
					MessageBox.Show("Unable to Connect - Please try again.");
				}
				
				return result;
			} 
    
			try
			{ 				

				//If cannot connect
				if (websiteData_Loc.Length == 0)
				{
					if (fg == true)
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
					startIndex = websiteData_Loc.IndexOf("C2");
					startIndex2 = websiteData_Loc.IndexOf("V_TEMP", Math.Max(startIndex, 0));

					if (startIndex > 0 && startIndex2 > 0)
					{
						// The value is taken at a fixed offset of 30 characters past the marker
						// and is always 5 characters long.
						temp = websiteData_Loc.Substring(startIndex2 + 30 , 5);
					}

                   
					// The label and unit are appended even when no value was found, giving just
					// the label and "°C".
					result = "V_TEMP" + temp + '°' + "C";

				}
				
			
				//Get Wind Direction Source code data
				if (WebWindCheckBox.Checked == true)
				{
					startIndex = websiteData_Loc.IndexOf("ax15");
					startIndex2 = websiteData_Loc.IndexOf("V_TEMP", Math.Max(startIndex, 0));
					
					// Wind text runs from 31 characters past the marker up to the next "H1"; if
					// "H1" comes sooner, the negative length throws into the catch below.
					endIndex = websiteData_Loc.IndexOf("H1", Math.Max(startIndex2, 0));

					if (startIndex > 0 && startIndex2 > 0)
					{
						wind = websiteData_Loc.Substring(startIndex2 + 31, (endIndex - startIndex2 - 31));
						wind = wind.Replace("&nbsp;", " ");
						wind = wind.Trim();
					}
                    result += " " + wind; 

					startIndex = websiteData_Loc.IndexOf("ax3");
					startIndex2 = websiteData_Loc.IndexOf("V_TEMP", Math.Max(startIndex, 0));
					endIndex = websiteData_Loc.IndexOf("H1", Math.Max(startIndex2, 0));

					if (startIndex > 0 && startIndex2 > 0)
					{
						wSpeed = websiteData_Loc.Substring(startIndex2 + 31, (endIndex - startIndex2 - 31));
						wSpeed = wSpeed.Replace("&nbsp;", " ");
						wSpeed = wSpeed.Trim();
					}

					result += " " + wSpeed;

				}
				
				//Get Next Weather Source code data
				if (WebForecastCheckBox.Checked == true)
				{
					startIndex = websiteData_Loc.IndexOf("Next24Hrs");
					startIndex2 = websiteData_Loc.IndexOf("V_TEMP", Math.Max(startIndex, 0));

					if (startIndex > 0 && startIndex2 > 0)
					{
						char[] removeStrings = new char[]{'/', ' ', 't', 'd', '<', '>'};
						// Takes the 8 characters ending one past the start of the marker, then
						// trims tag and slash characters from both ends.
						helper = websiteData_Loc.Substring(startIndex2 - 7, 8);
						helper = helper.Trim(removeStrings);
					}

					result += " W: " + helper + "!";

				}

				// Substitution runs before the cache is written, so the cached text already has the
				// user's overlay text swapped in.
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


				if (fg == true)
				{
					MessageBox.Show(result);
					cachedResult = result;
					// A foreground fetch shows the text and stores it, but backdates the cache
					// time by 61 minutes so the next background call refetches even at the
					// 60-minute setting.
					cacheTime = DateTime.Now.AddMinutes(-61);
				}
				else
				{
					cachedResult = result;
					cacheTime = DateTime.Now;
				}
				
			}

			catch 
			{
				if (fg == true)
				{
					MessageBox.Show("Unable to Connect - Please try again.");
				}

				// Any parse or substitution failure empties the cache and backdates its time so
				// the next call retries instead of serving stale text.
				cachedResult = string.Empty;
				cacheTime = DateTime.Now.AddMinutes(-61);
				
				//Cannot Connect
				return result;
			}
		
		

		return result;
	}
	
	/// <summary>
	/// Reads the sensor text from a remote file over FTP. It follows the same caching rules as
	/// FetchWeatherHtml, and every early return after Connect disconnects first.
	/// </summary>
	private string FetchWeatherFromFtp(bool fg)
	{
		string result = string.Empty;
		int startIndex;
		int endIndex;
		string temp;
		Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
		int minutesSinceCapture;
		int allowedMinutes;
		bool success;

		long currentTime = DateTime.Now.Ticks;
	  
		long lastCacheTime = cacheTime.Ticks;

		minutesSinceCapture = (int)TimeSpan.FromTicks(currentTime - lastCacheTime).TotalMinutes;

		if (!fg)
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
			
			if (minutesSinceCapture <= allowedMinutes)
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

            // The remote file name is the upper-cased, trimmed box text plus a fixed suffix, so
            // "abc " becomes "ABC_TEMPSOURCEDATA.txt".
            string filename = remoteFileBox.Text.ToUpper().Trim() + "_TEMPSOURCEDATA.txt";
			string websiteData;
			//Assign source code to websiteData 
			websiteData = ftp.GetRemoteFileTextData(filename );
			  

			if (websiteData == null)
			{
				ftp.Disconnect();
				
				if (fg == true)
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
            // The slice keeps the "HtmlCode2>" marker itself and stops before the next "<".
            temp = websiteData.Substring(startIndex, endIndex - startIndex);
			temp = temp.Replace("_", string.Empty);
			temp = temp.Replace("030364", "Next 24Hrs        ");

			// Strips at most four "<...>" spans; if ">" comes before "<", the negative count
			// throws into the outer catch.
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
			// Searches for "C" within only 25 characters of the marker, and throws if the marker
			// is within 25 characters of the end.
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
                result = result + " " + temp;
			}
			catch
            {
                ftp.Disconnect();
				return result;
			}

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

            if (fg == true)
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
        	
			ftp
			.Disconnect();


	}
		catch
		{
			ftp.Disconnect();

			if (fg == true)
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
	
	
	private Bitmap ProcessImage (Bitmap b)
	{
		AForge.Imaging.Filters.Threshold ft;
		AForge.Imaging.Filters.ApplyMask am;
		AForge.Imaging.Filters.Subtract subtract;
		Bitmap cloneTrunk;
        Bitmap returnImage;
		AForge.Imaging.Filters.Grayscale filterGrayscale;
		AForge.Imaging.Filters.Add add;
		AForge.Imaging.Filters.Median median;
		Bitmap backImageMedian;
		Bitmap secondCloneGrayscale;
		Bitmap firstCloneGrayscale;
		AForge.Imaging.Filters.Invert filterInvert;
		AForge.Imaging.Filters.Dilatation3x3 filterDilatation;
        Bitmap dilatationImage;
		Bitmap invertedMaskImage;
		Bitmap carTrunk;
		Bitmap mask;
		Bitmap newImageSecondStep;
		Bitmap newImageFirstStep;

		// The background mask runs only during the long exposure. It subtracts a median-blurred
		// grey copy from the grey frame, thresholds and dilates the difference into a mask, then
		// blends the median image inside the mask with the original outside it.
		if (maskCheckBox.Checked == true && LongExposureOn == true)
		{
			median = new AForge.Imaging.Filters.Median();
			filterGrayscale = new AForge.Imaging.Filters.Grayscale(0.2125, 0.7154, 0.0721);
			ft = new AForge.Imaging.Filters.Threshold((int) MaskThresholdBox.Value);
			filterInvert = new AForge.Imaging.Filters.Invert();
			add = new AForge.Imaging.Filters.Add();
			filterDilatation = new AForge.Imaging.Filters.Dilatation3x3();
			
			backImageMedian = median.Apply(b);
		
			secondCloneGrayscale = filterGrayscale.Apply(backImageMedian);
			firstCloneGrayscale = filterGrayscale.Apply(b);

			subtract = new AForge.Imaging.Filters.Subtract(secondCloneGrayscale);
			newImageFirstStep = subtract.Apply(firstCloneGrayscale);
			
			dilatationImage = ft.Apply(newImageFirstStep);
			Bitmap thresholdImage = dilatationImage;
			dilatationImage = filterDilatation.Apply(dilatationImage);

			newImageSecondStep = filterInvert.Apply(dilatationImage);
			
			cloneTrunk = newImageSecondStep;
			
			am = new AForge.Imaging.Filters.ApplyMask(dilatationImage);
            carTrunk = am.Apply(backImageMedian);
			
			invertedMaskImage = cloneTrunk;
			
			am = new AForge.Imaging.Filters.ApplyMask(invertedMaskImage);
            
            mask = am.Apply(b);
			
			add = new AForge.Imaging.Filters.Add(carTrunk);
			
			b = add.Apply(mask);
			backImageMedian.Dispose();
			secondCloneGrayscale.Dispose();
			firstCloneGrayscale.Dispose();
			newImageFirstStep.Dispose();
			thresholdImage.Dispose();
			dilatationImage.Dispose();
			newImageSecondStep.Dispose();
			carTrunk.Dispose();
			mask.Dispose();
		}
		

	double contrastValue;

	// The track bar is scaled by 10, so 15 gives 1.5; sharpening runs only above 1.0.
	contrastValue = sharpenTrackBar.Value / 10.0;
	
	double contrastFilterValue;
	// The centre weight is c and the four edge weights are -(c-1)/4, so the kernel sums to 1 and
	// brightness is kept. For c=1.5 the edges are each -0.125.
	contrastFilterValue = (contrastValue - 1) / 4;
	
	ConvolutionKernel contrastIR = new ConvolutionKernel();
	contrastIR.ci = 0;
	contrastIR.cj = -contrastFilterValue;
	contrastIR.ck = 0;
	contrastIR.cl = -contrastFilterValue;
	contrastIR.cm = contrastValue;
	contrastIR.cn = -contrastFilterValue;
	
    contrastIR.co = 0;
	contrastIR.cp = -contrastFilterValue;
	contrastIR.cq = 0;
	
	contrastIR.cr = 1;
	contrastIR.cs = 0;


	double sharpenValue;
	if (contrastValue > 1)
		{
		if (sharpenCheckBox.Checked == true)
		{
            
            
            sharpenValue = Convert.ToDouble(sharpenAmountBox.Value);
			
			int sharpenThresh;
            sharpenThresh = (int) unsharpThresholdBox.Value;
			
            KalikoImage im = null;
			 MemoryStream ms;
            Image returnImageData;
            
            im = new KalikoImage(b);
            // The radius grows with contrast: (c-1)*1.2, so c=1.5 gives 0.6.
            im.ApplyFilter(new UnsharpMaskFilter((float)sharpenValue, (float)((contrastValue - 1) * 1.2), (int)sharpenThresh));
			ms = new MemoryStream();
			
			// The filtered image is round-tripped through a BMP stream to get a System.Drawing
			// image. The stream must stay open while the Bitmap lives, which is why it is not
			// disposed.
			im.SaveBmp(ms);
			ms.Position = 0L;

                       
            returnImageData = System.Drawing.Image.FromStream(ms);
       
		    
            b = (Bitmap) returnImageData;
        
		}
			else
		{
			b = ApplyConvolution(b, contrastIR);                            
		}
	}

	float negativeBrightnessAmount;
	// Each exposure step scales RGB by 3%; a value of -10 gives 0.7.
	negativeBrightnessAmount = (1.0f + (float) (0.03 * exposureTrackBar.Value));
	
	b = ApplyBrightnessMatrix(b, negativeBrightnessAmount );

	
	float brightnessAmount;
	// A value of 0 gives 1, which is the identity for the sepia matrix; negative values move
	// toward the grey weights.
	brightnessAmount = (float) ( (255 + saturationTrackBar.Value) / 255.0f);

	b = ApplySaturationMatrix(b, brightnessAmount);

	
	float greySaturationAmount;
	// The offset row adds 0.03*value to R, G and B equally on the 0..1 scale, lightening or
	// darkening uniformly.
	greySaturationAmount = (float) (0.03 * lightnessTrackBar.Value);
	
	b = ApplyLightnessMatrix(b, greySaturationAmount);

	returnImage = b;

	return returnImage;
	
	
	}

	/// <summary>
	/// Draws the image onto itself through a colour matrix, modifying and returning the same
	/// bitmap.
	/// </summary>
	private Bitmap ApplyLightnessMatrix(Bitmap Image, float sat)
	{
		float[][] ptsArray;
        Graphics g = Graphics.FromImage(Image);
		System.Drawing.Imaging.ImageAttributes attributes;
		attributes = new System.Drawing.Imaging.ImageAttributes();

		ptsArray = new float[5][];
		
		ptsArray[0] = new float[]{1, 0, 0, 0, 0};
		ptsArray[1] = new float[]{0, 1, 0, 0, 0};
		ptsArray[2] = new float[]{0,0,1,0,0};
		ptsArray[3] = new float[]{0,0,0,1,0};
		ptsArray[4] = new float[]{sat,sat,sat,0,1};
		
		System.Drawing.Imaging.ColorMatrix clrMatrix;
	
		clrMatrix = new System.Drawing.Imaging.ColorMatrix(ptsArray);
		attributes.SetColorMatrix(clrMatrix); 
		g.DrawImage(Image, new Rectangle(0, 0, Image.Width, Image.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel,attributes); 
		g.Dispose();
		attributes.Dispose();
		
		return Image;
	}
	
	private Bitmap ApplySaturationMatrix(Bitmap Image, float val)
	{

		float mb;
		float red;
		float green;
		float blue;
		System.Drawing.Imaging.ImageAttributes att;
		
		// These are luminance weights. val=1 gives the identity, and val=0 gives full greyscale
		// with each channel equal to the weighted sum.
		mb = (float) (1 - val);
		red = 0.3086f * mb;
		green = 0.6094f * mb;
		blue = 0.0820f * mb;

		float[][] mat;

		mat = new float[5][];
		mat[0] = new float[]{red + val, red, red, 0, 0};
		mat[1] = new float[]{green , green + val, green, 0, 0};
		mat[2] = new float[]{blue, blue, blue + val, 0, 0};
		mat[3] = new float[]{0, 0, 0, 1, 0};
		mat[4] = new float[]{0, 0, 0, 0, 1};

		System.Drawing.Graphics gh;
		gh = System.Drawing.Graphics.FromImage(Image);
		
		System.Drawing.Imaging.ColorMatrix ma;
		ma = new System.Drawing.Imaging.ColorMatrix(mat);
		
		att = new System.Drawing.Imaging.ImageAttributes();
		att.SetColorMatrix(ma);


	  
		gh.DrawImage(Image, new Rectangle(0, 0, Image.Width, Image.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, att);
		gh.Dispose();
		att.Dispose();

		return Image;

	}
	
	private Bitmap ApplyBrightnessMatrix(Bitmap Image, float Bri)
	{
		float[][] mtx;
		Graphics g = System.Drawing.Graphics.FromImage(Image);

		mtx = new float[5][];
		mtx[0] = new float[]{Bri, 0, 0, 0, 0};
		mtx[1] = new float[]{0, Bri, 0, 0, 0};
		mtx[2] = new float[]{0, 0, Bri, 0, 0};
		mtx[3] = new float[]{0, 0, 0, 1, 0};
		// The tiny offset adds 0.001 on the 0..1 scale, about a quarter of a level per channel.
		mtx[4] = new float[]{.001f,.001f,.001f, 0, 1};

		System.Drawing.Imaging.ImageAttributes att;
		System.Drawing.Imaging.ColorMatrix cmtx;

		cmtx = new System.Drawing.Imaging.ColorMatrix(mtx);
		att = new System.Drawing.Imaging.ImageAttributes();
		att.SetColorMatrix(cmtx);
		g.DrawImage(Image, new Rectangle(0, 0, Image.Width, Image.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, att);
		g.Dispose();
		att.Dispose();
		return Image;
	}

	/// <summary>
	/// Applies a 3x3 kernel in place, reading from a clone so that output pixels never feed later
	/// ones. The one-pixel border is left unchanged, and both bitmaps are locked as 24bpp, so bytes
	/// run B,G,R.
	/// </summary>
	public unsafe Bitmap ApplyConvolution(Bitmap Image, ConvolutionKernel Corrections)
	{
		double Answer;

		Bitmap copy = (Bitmap) Image.Clone();

		BitmapData BmpData1 = Image.LockBits(
			new Rectangle(0, 0, Image.Width, Image.Height),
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
		// Skips the two unprocessed pixels at the end of a row plus the stride padding, moving to
		// the next row's start. Width 100 with stride 300 gives 300+6-300=6.
		int OffSet = Stride + 6 - Image.Width * 3;
		int Width = Image.Width - 2;
		int Height = Image.Height - 2;
		int Y;
		int X;

		for (Y = 0; Y < Height; ++Y)
		{
			for (X = 0; X < Width; ++X)
			{
				// Results are divided by cr and offset by cs, then clamped to 0..255 before
				// writing to the centre pixel.
				Answer = ((pSCR[2] * Corrections.ci) + (pSCR[5] * Corrections.cj) +
					(pSCR[8] * Corrections.ck) + (pSCR[2 + Stride] * Corrections.cl) +
					(pSCR[5 + Stride] * Corrections.cm) + (pSCR[8 + Stride] * Corrections.cn) +
					(pSCR[2 + Stride2] * Corrections.co) + (pSCR[5 + Stride2] * Corrections.cp) +
					(pSCR[8 + Stride2] * Corrections.cq)) / Corrections.cr + Corrections.cs;

				if (Answer < 0)
					Answer = 0;
				if (Answer > 255)
					Answer = 255;

				p[5 + Stride] = (byte) Answer;

				Answer = ((pSCR[1] * Corrections.ci) + (pSCR[4] * Corrections.cj) +
					(pSCR[7] * Corrections.ck) + (pSCR[1 + Stride] * Corrections.cl) +
					(pSCR[4 + Stride] * Corrections.cm) + (pSCR[7 + Stride] * Corrections.cn) +
					(pSCR[1 + Stride2] * Corrections.co) + (pSCR[4 + Stride2] * Corrections.cp) +
					(pSCR[7 + Stride2] * Corrections.cq)) / Corrections.cr + Corrections.cs;
				if (Answer < 0)
					Answer = 0;
				if (Answer > 255)
					Answer = 255;

				p[4 + Stride] = (byte) Answer;

				Answer = ((pSCR[0] * Corrections.ci) + (pSCR[3] * Corrections.cj) +
					(pSCR[6] * Corrections.ck) + (pSCR[0 + Stride] * Corrections.cl) +
					(pSCR[3 + Stride] * Corrections.cm) + (pSCR[6 + Stride] * Corrections.cn) +
					(pSCR[0 + Stride2] * Corrections.co) + (pSCR[3 + Stride2] * Corrections.cp) +
					(pSCR[6 + Stride2] * Corrections.cq)) / Corrections.cr + Corrections.cs;
				if (Answer < 0)
					Answer = 0;
				if (Answer > 255)
					Answer = 255;

				p[3 + Stride] = (byte) Answer;

				p += 3;
				pSCR += 3;

			}

			p += OffSet;
			pSCR += OffSet;
		}
		Image.UnlockBits(BmpData1);
		copy.UnlockBits(BmpData2);
		copy.Dispose();

		return Image;
	}

}
