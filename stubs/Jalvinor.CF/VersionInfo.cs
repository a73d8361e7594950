// Working replacement for the Jalvinor common framework's version information (outside library).
namespace Jalvinor.CF
{
	public enum VersionTypes
	{
		Released
	}

	public class VersionInfo
	{
		public VersionInfo(string version, VersionTypes type)
		{
			Version = version;
		}

		public string Version { get; private set; }

		public override string ToString()
		{
			return Version;
		}
	}
}
