using Jalvinor.CF.Settings;

namespace Jalvinor.TRM.AppSettings
{
	/// <summary>
	/// The program's named settings, kept in the shared settings store of the current user.
	/// </summary>
	public static class SettingsBase
	{
		/// <summary>
		/// Returns the stored value, or an empty string when the key was never set.
		/// </summary>
		public static string GetItem(string key)
		{
			return GetItem(key, string.Empty);
		}

		public static string GetItem(string key, string defaultValue)
		{
			return SettingsStore.Get(key, defaultValue);
		}

		public static void SetItem(string key, string value)
		{
			SettingsStore.Set(key, value);
		}
	}
}
