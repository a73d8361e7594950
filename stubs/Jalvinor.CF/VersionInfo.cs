// Working replacement for the Jalvinor common framework's version information (outside library).
namespace Jalvinor.CF
{
	public enum VersionTypes
	{
		Development,
		Beta,
		Released
	}

	public class VersionInfo
	{
		public VersionInfo(string version, VersionTypes type)
		{
			Version = version;
			Type = type;
		}

		public string Version { get; private set; }

		public VersionTypes Type { get; private set; }

		public override string ToString()
		{
			return Type == VersionTypes.Released ? Version : Version + " " + Type;
		}
	}
}
