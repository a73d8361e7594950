// Plain stand-in for the Jalvinor software licensing library (outside library and license
// server, not to be had here). It ALWAYS refuses: the current license is never valid, and every
// activation is refused. There is no key format and no way to pass it.
namespace Jalvinor.SoftwareLicensing
{
	public enum NagDisplayModes
	{
		DisplayNone,
		DisplayPreview
	}

	public class JalvinorSoftwareLicense
	{
		public bool LicenseRequired
		{
			get { return true; }
		}

		public bool IsPerpetual
		{
			get { return false; }
		}

		public bool IsValid
		{
			get { return false; }
		}

		public bool IsExpired
		{
			get { return false; }
		}

		public NagDisplayModes NagMode
		{
			get { return NagDisplayModes.DisplayNone; }
		}
	}

	public class Licenser
	{
		private static readonly Licenser mInstance = new Licenser();
		private readonly JalvinorSoftwareLicense mLicense = new JalvinorSoftwareLicense();

		private Licenser()
		{
		}

		public static Licenser Instance
		{
			get { return mInstance; }
		}

		public string LicenseFilePath { get; set; }

		/// <summary>
		/// Looks for the product's license in LicenseFilePath; the stand-in never finds a valid one.
		/// </summary>
		public void GetProductLicense(string product, string version, bool searchCommon)
		{
		}

		public JalvinorSoftwareLicense GetCurrentLicense()
		{
			return mLicense;
		}

		/// <summary>
		/// Tries to activate the license in the given file. Always refused; returns the reason.
		/// </summary>
		public bool Activate(string licenseFile, out string message)
		{
			message = "The license could not be activated: no license server can be reached.";
			return false;
		}
	}
}
