// Working replacement for the Jalvinor common framework's distance settings (outside library):
// the distance unit that the whole program shows lengths in.
namespace Jalvinor.CF
{
	public enum DistanceUnitTypes
	{
		Meters,
		Kilometers,
		Feet,
		Kilofeet,
		Miles
	}

	public static class Distance
	{
		public static DistanceUnitTypes GlobalDistanceUnits { get; set; }

		/// <summary>
		/// Converts a length in metres into the given unit.
		/// </summary>
		public static double FromMeters(double meters, DistanceUnitTypes units)
		{
			switch (units)
			{
				case DistanceUnitTypes.Kilometers:
					return meters / 1000.0;
				case DistanceUnitTypes.Feet:
					return meters / 0.3048;
				case DistanceUnitTypes.Kilofeet:
					return meters / 304.8;
				case DistanceUnitTypes.Miles:
					return meters / 1609.344;
				default:
					return meters;
			}
		}
	}
}
