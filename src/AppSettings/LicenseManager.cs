using Jalvinor.SoftwareLicensing;

namespace Jalvinor.TRM.AppSettings
{
	public enum LicensedFeature
	{
		DoTraceComparisonTD,
		CSV_Creation
	}

	/// <summary>
	/// Answers which features the current license allows.
	/// </summary>
	public static class LicenseManager
	{
		/// <summary>
		/// A feature is licensed only by a valid, unexpired current license.
		/// </summary>
		public static bool FeatureLicensed(LicensedFeature feature)
		{
			JalvinorSoftwareLicense license = Licenser.Instance.GetCurrentLicense();
			return license.IsValid && !license.IsExpired;
		}

		/// <summary>
		/// The nag mode of the current license; DisplayNone unless it is an evaluation license.
		/// </summary>
		public static NagDisplayModes CurrentNagType()
		{
			return Licenser.Instance.GetCurrentLicense().NagMode;
		}
	}
}
