/*
 * Computes local sunrise and sunset times for a latitude, longitude and date through one shared
 * instance. The core method finds the sun's position at the start and end of the local day,
 * interpolates it hourly, and TestHour checks each hour for a sign change in the sun's altitude,
 * fitting a parabola to locate the crossing minute. Results pass through instance fields that
 * TestHour writes and the core method reads, so the whole sequence runs under one lock.
 */
using System;

internal sealed partial class SunTimesCalculator
{
	private const double DegreesToRadians = 0.017453292519943295;
	/// <summary>
	/// One solar hour of sidereal rotation in radians, about 15.041 degrees.
	/// </summary>
	private const double SiderealStep = 0.26251616834300473;

	private double sunriseAzimuth;
	private double sunsetAzimuth;
	private bool hasSunrise;
	private bool hasSunset;
	private object syncRoot = new object();
	private int[] sunriseTime = new int[2];
	private int[] sunsetTime = new int[2];
	private double[] sunPosition = new double[2];
	private double[] rightAscension = new double[3];
	private double[] declination = new double[3];
	private double[] altitude = new double[3];

	private SunTimesCalculator()
	{
	}

	private static readonly SunTimesCalculator instance = new SunTimesCalculator();

	public static SunTimesCalculator GetInstance()
	{
		return instance;
	}

	public bool CalculateSunTimes(Latitude latitude, Longitude longitude, DateTime date, ref DateTime sunrise, ref DateTime sunset, ref bool sunRises, ref bool sunSets)
	{
		return CalculateSunTimesCore(latitude.ToDecimalDegrees(), longitude.ToDecimalDegrees(), date, ref sunrise, ref sunset, ref sunRises, ref sunSets);
	}

	public bool CalculateSunTimesCore(double latitude, double longitude, DateTime date, ref DateTime sunrise, ref DateTime sunset, ref bool sunRises, ref bool sunSets)
	{
		// All arrays and flags are instance fields shared by every caller of the singleton, so
		// concurrent calls must not interleave.
		lock (syncRoot)
		{
			// Negated UTC offset of the local zone on that date, in hours: UTC+2 gives -2, UTC-5
			// gives 5, UTC+5:30 gives -5.5.
			double timeZone = -TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalSeconds / 3600d;
			// Days from the J2000.0 epoch (Julian day 2451545.0) to midnight UT of the date; for
			// 2000-01-01 this is -0.5.
			double days = GetJulianDay(date) - 2451545.0;
			longitude /= 360d;
			double timeZoneFraction = timeZone / 24d;
			double centuries = days / 36525d + 1d;
			double siderealTime = GetLocalSiderealTime(longitude, days, timeZoneFraction);
			// Shifts the start to local midnight: at UTC+2 the fraction is -2/24, so the day
			// begins at 22:00 UT the day before.
			days += timeZoneFraction;

			CalculateSunPosition(days, centuries);
			double startAscension = sunPosition[0];
			double startDeclination = sunPosition[1];

			days++;
			CalculateSunPosition(days, centuries);
			double endAscension = sunPosition[0];
			double endDeclination = sunPosition[1];

			// Keeps right ascension increasing across the 2π wrap, so the hourly interpolation
			// does not sweep backwards around the circle.
			if (endAscension < startAscension)
			{
				endAscension += 2d * Math.PI;
			}

			hasSunrise = false;
			hasSunset = false;
			rightAscension[0] = startAscension;
			declination[0] = startDeclination;

			// Each hour interpolates the end-of-hour position into slot 2, lets TestHour compare
			// it with slot 0, then moves slot 2 into slot 0 as the next hour's start.
			for (int hour = 0; hour < 24; hour++)
			{
				rightAscension[2] = startAscension + (hour + 1) * (endAscension - startAscension) / 24d;
				declination[2] = startDeclination + (hour + 1) * (endDeclination - startDeclination) / 24d;
				altitude[2] = TestHour(hour, timeZone, siderealTime, latitude);
				rightAscension[0] = rightAscension[2];
				declination[0] = declination[2];
				altitude[0] = altitude[2];
			}

			// The time fields are written only when a crossing is found, so without one this
			// repeats the last stored time (midnight before any); sunRises and sunSets tell which
			// value holds.
			sunrise = new DateTime(date.Year, date.Month, date.Day, sunriseTime[0], sunriseTime[1], 0);
			sunset = new DateTime(date.Year, date.Month, date.Day, sunsetTime[0], sunsetTime[1], 0);

			sunSets = true;
			sunRises = true;
			// With no crossing at all, the final altitude decides: below zero means the sun stays
			// down all day, otherwise it stays up.
			if (!hasSunrise && !hasSunset)
			{
				if (altitude[2] < 0d)
				{
					sunRises = false;
				}
				else
				{
					sunSets = false;
				}
			}
			else if (!hasSunrise)
			{
				sunRises = false;
			}
			else if (!hasSunset)
			{
				sunSets = false;
			}

			return true;
		}
	}

	private int Sign(double value)
	{
		if (value > 0d)
		{
			return 1;
		}
		if (value < 0d)
		{
			return -1;
		}
		return 0;
	}

	private double GetLocalSiderealTime(double longitude, double days, double timeZone)
	{
		// Sidereal time in seconds from terms per day, per time-zone fraction and per longitude
		// turn; dividing by 86400 and dropping whole days leaves a fraction of a rotation, then
		// turned into radians.
		double time = 24110.5 + 8640184.813 * days / 36525d + 86636.6 * timeZone + 86400d * longitude;
		time /= 86400d;
		time -= Math.Floor(time);
		return time * 360d * DegreesToRadians;
	}

	private double GetJulianDay(DateTime date)
	{
		int month = date.Month;
		int day = date.Day;
		int year = date.Year;
		bool gregorian = year >= 1583;

		// January and February count as months 13 and 14 of the previous year; for 2000-01-01 the
		// result is 2451544.5, the Julian day at midnight.
		if (month == 1 || month == 2)
		{
			year--;
			month += 12;
		}

		double century = Math.Floor(year / 100d);
		double correction = 0d;
		if (gregorian)
		{
			correction = 2d - century + Math.Floor(century / 4d);
		}

		return Math.Floor(365.25 * (year + 4716)) + Math.Floor(30.6001 * (month + 1)) + day + correction - 1524.5;
	}

	private void CalculateSunPosition(double days, double centuries)
	{
		double meanLongitude = 0.779072 + 0.00273790931 * days;
		meanLongitude -= Math.Floor(meanLongitude);
		meanLongitude = meanLongitude * 2d * Math.PI;

		double meanAnomaly = 0.993126 + 0.0027377785 * days;
		meanAnomaly -= Math.Floor(meanAnomaly);
		meanAnomaly = meanAnomaly * 2d * Math.PI;

		double v = 0.39785 * Math.Sin(meanLongitude);
		v -= 0.01 * Math.Sin(meanLongitude - meanAnomaly);
		v += 0.00333 * Math.Sin(meanLongitude + meanAnomaly);
		v -= 0.00021 * centuries * Math.Sin(meanLongitude);

		double u = 1d - 0.03349 * Math.Cos(meanAnomaly);
		u -= 0.00014 * Math.Cos(2d * meanLongitude);
		u += 8e-05 * Math.Cos(meanLongitude);

		double w = -0.0001 - 0.04129 * Math.Sin(2d * meanLongitude);
		w += 0.03211 * Math.Sin(meanAnomaly);
		w += 0.00104 * Math.Sin(2d * meanLongitude - meanAnomaly);
		w -= 0.00035 * Math.Sin(2d * meanLongitude + meanAnomaly);
		w -= 8e-05 * centuries * Math.Sin(meanAnomaly);

		double s = w / Math.Sqrt(u - v * v);
		// Atan(s / Sqrt(1 - s*s)) equals arcsin(s); slot 0 receives right ascension and slot 1
		// declination, both in radians.
		sunPosition[0] = meanLongitude + Math.Atan(s / Math.Sqrt(1d - s * s));

		s = v / Math.Sqrt(u);
		sunPosition[1] = Math.Atan(s / Math.Sqrt(1d - s * s));
	}

	private double TestHour(int hour, double timeZone, double siderealTime, double latitude)
	{
		double[] hourAngle = new double[3];
		hourAngle[0] = siderealTime - rightAscension[0] + hour * SiderealStep;
		hourAngle[2] = siderealTime - rightAscension[2] + hour * SiderealStep + SiderealStep;
		hourAngle[1] = (hourAngle[2] + hourAngle[0]) / 2d;
		declination[1] = (declination[2] + declination[0]) / 2d;

		double sinLatitude = Math.Sin(latitude * DegreesToRadians);
		double cosLatitude = Math.Cos(latitude * DegreesToRadians);
		double zenith = Math.Cos(1.5853349194640094);

		// altitude[0] is computed only in the first hour; later hours reuse the previous hour's
		// end value that the loop copied into slot 0.
		if (hour <= 0)
		{
			altitude[0] = sinLatitude * Math.Sin(declination[0]) + cosLatitude * Math.Cos(declination[0]) * Math.Cos(hourAngle[0]) - zenith;
		}
		altitude[2] = sinLatitude * Math.Sin(declination[2]) + cosLatitude * Math.Cos(declination[2]) * Math.Cos(hourAngle[2]) - zenith;

		if (Sign(altitude[0]) == Sign(altitude[2]))
		{
			return altitude[2];
		}

		altitude[1] = sinLatitude * Math.Sin(declination[1]) + cosLatitude * Math.Cos(declination[1]) * Math.Cos(hourAngle[1]) - zenith;

		// Coefficients of a parabola a·t² + b·t + altitude[0] through the altitudes at t = 0, 0.5
		// and 1 of the hour; the root kept is the one inside 0..1.
		double a = 2d * altitude[0] - 4d * altitude[1] + 2d * altitude[2];
		double b = -3d * altitude[0] + 4d * altitude[1] - altitude[2];
		double discriminant = b * b - 4d * a * altitude[0];
		if (discriminant < 0d)
		{
			return altitude[2];
		}

		discriminant = Math.Sqrt(discriminant);
		double fraction = (-b + discriminant) / (2d * a);
		if (fraction > 1d || fraction < 0d)
		{
			fraction = (-b - discriminant) / (2d * a);
		}

		// Adds half a minute so the floors below round to the nearest minute: hour 6 with fraction
		// 0.5 gives 6.508, that is 06:30.
		double time = hour + fraction + 0.008333333333333333;
		int hours = (int)Math.Floor(time);
		int minutes = (int)Math.Floor((time - hours) * 60d);
		// A crossing in the day's last half minute rounds to 24:00, which the day can't hold: it
		// stays at 23:59.
		if (hours == 24)
		{
			hours = 23;
			minutes = 59;
		}

		double angle = hourAngle[0] + fraction * (hourAngle[2] - hourAngle[0]);
		double y = -Math.Cos(declination[1]) * Math.Sin(angle);
		double x = cosLatitude * Math.Sin(declination[1]) - sinLatitude * Math.Cos(declination[1]) * Math.Cos(angle);
		double azimuth = Math.Atan2(y, x) / DegreesToRadians;
		if (azimuth < 0d)
		{
			azimuth += 360d;
		}

		// Negative to positive marks a sunrise and positive to negative a sunset; a sample exactly
		// at zero matches neither.
		if (altitude[0] < 0d && altitude[2] > 0d)
		{
			sunriseTime[0] = hours;
			sunriseTime[1] = minutes;
			sunriseAzimuth = azimuth;
			hasSunrise = true;
		}

		if (altitude[0] > 0d && altitude[2] < 0d)
		{
			sunsetTime[0] = hours;
			sunsetTime[1] = minutes;
			sunsetAzimuth = azimuth;
			hasSunset = true;
		}

		return altitude[2];
	}

	/// <summary>
	/// Base for angles stored as whole degrees, minutes and seconds, with the sign supplied by each
	/// subclass.
	/// </summary>
	internal abstract class Coordinate
	{
		protected internal int Degrees;
		protected internal int Minutes;
		protected internal int Seconds;

		protected internal abstract int GetSign();

		protected Coordinate()
		{
		}
	}

	public sealed partial class Latitude : Coordinate
	{
		protected internal LatitudeHemisphere hemisphere;

		public Latitude(int degrees, int minutes, int seconds, LatitudeHemisphere hemisphere)
		{
			Degrees = degrees;
			Minutes = minutes;
			Seconds = seconds;
			this.hemisphere = hemisphere;
		}
	}

	public sealed partial class Longitude : Coordinate
	{
		protected internal LongitudeHemisphere hemisphere;

		public Longitude(int degrees, int minutes, int seconds, LongitudeHemisphere hemisphere)
		{
			Degrees = degrees;
			Minutes = minutes;
			Seconds = seconds;
			this.hemisphere = hemisphere;
		}
	}
}
