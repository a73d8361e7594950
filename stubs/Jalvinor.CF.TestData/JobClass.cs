// Stands in for the results data library's job (Jalvinor.CF.TestData). Working replacement.
namespace Jalvinor.CF.TestData
{
	public class JobClass
	{
		public JobClass(string jobFolder) { Filename = jobFolder; }
		public string Filename { get; private set; }
	}
}
