/*
 * Writes one trace inside a job/route/cable folder and stores it as LastPath, then opens the main
 * window. It checks that the export-to-CSV menu item is not available and that clicking it anyway
 * writes no .csv beside the trace.
 */
using System.IO;
using System.Windows.Forms;
using Jalvinor.TRM.AppSettings;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class TraceFileTests
	{
		[Fact]
		public void ExportSorToCsvStaysHiddenAndDoesNothingWithoutLicense()
		{
			string dir = TestEnv.Reset();
			string cable = Path.Combine(dir, "J.job", "A_B.rte", "C.cbl");
			string sor = Path.Combine(cable, "A-B-C_001_1550.sor");
			SorTestFiles.Write(sor);
			SettingsBase.SetItem("LastPath", sor);
			SettingsBase.SetItem("LastItem", "-2");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				try
				{
					ToolStripMenuItem item = Priv.Get<ToolStripMenuItem>(form, "exportSorToCSVToolStripMenuItem");
					Assert.False(item.Available);
					item.PerformClick();
					Ui.Pump(200);
				}
				finally
				{
					form.Dispose();
				}
			});
			Assert.Empty(Directory.GetFiles(cable, "*.csv"));
		}
	}
}
