internal sealed partial class SunTimesCalculator
{
	public enum LatitudeHemisphere
	{
		North,
		South
	}

	public enum LongitudeHemisphere
	{
		East,
		West
	}

	public sealed partial class Latitude
	{
		protected internal override int GetSign()
		{
			return hemisphere == LatitudeHemisphere.South ? -1 : 1;
		}

		/// <summary>
		/// Degrees, minutes and seconds as signed decimal degrees; south is negative.
		/// </summary>
		public double ToDecimalDegrees()
		{
			return GetSign() * (Degrees + Minutes / 60d + Seconds / 3600d);
		}
	}

	public sealed partial class Longitude
	{
		protected internal override int GetSign()
		{
			return hemisphere == LongitudeHemisphere.West ? -1 : 1;
		}

		/// <summary>
		/// Degrees, minutes and seconds as signed decimal degrees; east is positive, as
		/// CalculateSunTimesCore expects.
		/// </summary>
		public double ToDecimalDegrees()
		{
			return GetSign() * (Degrees + Minutes / 60d + Seconds / 3600d);
		}
	}
}
