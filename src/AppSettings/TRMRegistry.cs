using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Jalvinor.CF;

namespace Jalvinor.TRM.AppSettings
{
	/// <summary>
	/// Typed program settings built on SettingsBase.
	/// </summary>
	public static class TRMRegistry
	{
		private const string SETTING_DISTANCE_UNITS = "DistanceUnits";
		private const string SETTING_REPORT_CULTURE = "ReportCulture";
		private const string DEFAULT_REPORT_CULTURE = "en-US";

		public static DistanceUnitTypes DistanceUnits
		{
			get
			{
				DistanceUnitTypes units;
				return Enum.TryParse(SettingsBase.GetItem(SETTING_DISTANCE_UNITS), out units) ? units : DistanceUnitTypes.Meters;
			}
			set { SettingsBase.SetItem(SETTING_DISTANCE_UNITS, value.ToString()); }
		}

		private static bool mbFileWatchersEnabled = true;

		/// <summary>
		/// Set off while restored data is written and on again after it; only stored, nothing here reads it.
		/// </summary>
		public static bool FileWatchersEnabled
		{
			get { return mbFileWatchersEnabled; }
			set { mbFileWatchersEnabled = value; }
		}

		/// <summary>
		/// The report template folder of the chosen report language, or of en-US when that language has none.
		/// </summary>
		public static string ReportCultureTemplatePath
		{
			get
			{
				string templates = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Templates");
				string culture = SettingsBase.GetItem(SETTING_REPORT_CULTURE);
				string path = Path.Combine(templates, culture);
				return culture.Length > 0 && Directory.Exists(path) ? path : Path.Combine(templates, DEFAULT_REPORT_CULTURE);
			}
		}

		/// <summary>
		/// Returns the culture name of a satellite resource assembly.
		/// </summary>
		public static string FindCultureFromAssembly(string assemblyPath)
		{
			return AssemblyName.GetAssemblyName(assemblyPath).CultureInfo.Name;
		}
	}
}
