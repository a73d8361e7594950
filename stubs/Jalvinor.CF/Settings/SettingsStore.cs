// Working replacement for the Jalvinor common framework's settings store (outside library):
// a key/value store persisted for the current user under HKCU\Software\Jalvinor\TRM
// (Mono keeps it under ~/.mono/registry).
using Microsoft.Win32;

namespace Jalvinor.CF.Settings
{
	public static class SettingsStore
	{
		public const string KeyPath = @"Software\Jalvinor\TRM";

		public static string Get(string key, string defaultValue)
		{
			using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(KeyPath))
			{
				object value = rk == null ? null : rk.GetValue(key);
				return value == null ? defaultValue : value.ToString();
			}
		}

		public static void Set(string key, string value)
		{
			using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(KeyPath))
			{
				rk.SetValue(key, value ?? string.Empty);
			}
		}
	}
}
