// Working replacement for the Jalvinor common framework's General class (outside library):
// keeps the product name and version that the exception logger writes with each entry.
namespace Jalvinor.CF
{
	public static class General
	{
		public static string Product { get; private set; }

		public static VersionInfo Version { get; private set; }

		public static void Init(int productId, VersionInfo version, string product)
		{
			Version = version;
			Product = product;
		}
	}
}
