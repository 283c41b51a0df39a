/*
 * Loads a text table of day numbers with two degree-and-minute values per row and linearly
 * interpolates both values for a requested day. GetCoordinates reloads the file on each call
 * before Interpolate reads, and edits, the public arrays that LoadFile fills.
 */
using System;
using System.IO;

public sealed class CoordinateTable
{
	public double[] days;
	public string[] firstDegreeText;
	public string[] firstMinuteText;
	public string[] secondDegreeText;
	public string[] secondMinuteText;
	public double[] firstDecimal;
	public double[] secondDecimal;

	public CoordinateTable()
	{
	}

	public CoordinatePair GetCoordinates(int day, string path)
	{
		LoadFile(path);
		CoordinatePair result;

		double first = Interpolate(days, firstDecimal, day);
		result.FirstDegrees = Math.Floor(first);
		// Splits the interpolated decimal degrees back into whole degrees and rounded minutes, so
		// 45.5 gives 45 and 30.
		result.FirstMinutes = Math.Round((first - Math.Floor(first)) * 60d);

		double second = Interpolate(days, secondDecimal, day);
		result.SecondDegrees = Math.Floor(second);
		result.SecondMinutes = Math.Round((second - Math.Floor(second)) * 60d);

		return result;
	}

	public void LoadFile(string path)
	{
		int index = 0;
		string[] lines = File.ReadAllLines(path);
		int count = lines.Length;

		days = new double[count];
		firstDegreeText = new string[count];
		firstMinuteText = new string[count];
		secondDegreeText = new string[count];
		secondMinuteText = new string[count];
		firstDecimal = new double[count];
		secondDecimal = new double[count];

		foreach (string line in lines)
		{
			// Rows without exactly three comma fields keep 0 and null in their slots, yet index
			// still advances, which keeps every array aligned with the file's lines.
			string[] parts = line.Split(new char[] { ',' });
			if (parts.Length == 3)
			{
				// The day is the first field's first three characters; each coordinate field is
				// two digits of degrees then two of minutes, so "4530" becomes 45 + 30/60 = 45.5.
				days[index] = Convert.ToDouble(parts[0].Substring(0, 3));
				firstDegreeText[index] = parts[1].Substring(0, 2);
				firstMinuteText[index] = parts[1].Substring(2, 2);
				secondDegreeText[index] = parts[2].Substring(0, 2);
				secondMinuteText[index] = parts[2].Substring(2, 2);
				firstDecimal[index] = Convert.ToDouble(firstDegreeText[index]) + Convert.ToDouble(firstMinuteText[index]) / 60d;
				secondDecimal[index] = Convert.ToDouble(secondDegreeText[index]) + Convert.ToDouble(secondMinuteText[index]) / 60d;
			}
			index++;
		}
	}

	public double Interpolate(double[] keys, double[] values, double key)
	{
		int upper = 0;
		bool found = false;

		// Turns the last row into day 367 carrying the first row's value, so days after the last
		// real key wrap toward the first entry; this writes into the passed arrays.
		keys[keys.Length - 1] = 367d;
		values[keys.Length - 1] = values[0];

		for (int i = 0; i < keys.Length; i++)
		{
			if (keys[i] == key)
			{
				return values[i];
			}
			if (keys[i] > key && !found)
			{
				upper = i;
				found = true;
			}
		}

		int lower = upper == 0 ? keys.Length - 1 : upper - 1;

		// Straight line through the two bracketing rows: keys 10 and 20 with values 40 and 50 give
		// slope 1 and intercept 30, so day 15 yields 45.
		double slope = (values[upper] - values[lower]) / (keys[upper] - keys[lower]);
		double intercept = values[upper] - slope * keys[upper];
		return slope * key + intercept;
	}

	public struct CoordinatePair
	{
		public double FirstDegrees;
		public double FirstMinutes;
		public double SecondDegrees;
		public double SecondMinutes;
	}
}
