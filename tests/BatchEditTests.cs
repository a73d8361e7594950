using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalvinor.CF;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.TraceView.Controls;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class BatchEditTests
	{
		[Fact]
		public void BatchEditorListsTracesAppliesEditsAndFollowsDistanceUnits()
		{
			string dir = TestEnv.Reset();
			string empty = Path.Combine(dir, "Empty.job");
			Directory.CreateDirectory(empty);
			string cable = Path.Combine(dir, "J.job", "A_B.rte", "C.cbl");
			string first = Path.Combine(cable, "A-B-C_001_1550.sor");
			string second = Path.Combine(cable, "A-B-C_002_1550.sor");
			SorTestFiles.Write(first, "C", 1, "A", "B", "J");
			// The second trace ends at 2 km.
			CTrace shorter = SorTestFiles.Write(second, "C", 2, "A", "B", "J");
			shorter.Events.RemoveAt(2);
			bool saved = false;
			Trace_Net.General.SaveFile(shorter, second, ref saved);
			SettingsBase.SetItem("LastPath", empty + Path.DirectorySeparatorChar);
			int emptyRows = -1;
			string[] files = null, meters = null;
			string kilometers = null;
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				try
				{
					BatchEdit batch = Priv.Get<BatchEdit>(form, "batchEdit1");
					DataGridView grid = Priv.Get<DataGridView>(batch, "mGrid");
					Priv.Get<ToolStripMenuItem>(form, "oTDRTraceBatchEditorToolStripMenuItem").PerformClick();
					emptyRows = grid.Rows.Count;

					SettingsBase.SetItem("LastPath", first);
					Priv.Call(form, "lanladorOTDRTraceBatchEditorButton_Click", batch, System.EventArgs.Empty);
					files = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
					meters = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[6].Value).ToArray();
					// Edits after sorting (a click on a column header) reach each row's own trace.
					grid.Sort(grid.Columns[0], ListSortDirection.Descending);
					Assert.Equal(Path.GetFileName(second), grid.Rows[0].Cells[0].Value);
					grid.Rows[1].Cells[3].Value = "Cable 2";
					grid.Rows[1].Cells[4].Value = "West";
					grid.Rows[0].Cells[1].Value = "7";
					grid.Rows[0].Cells[2].Value = "Job 2";
					grid.Rows[0].Cells[5].Value = "East";
					Priv.Get<Button>(batch, "mApply").PerformClick();

					using (Modal.Answer(dialog =>
					{
						Priv.Get<RadioButton>(dialog, "distKmOptn").Checked = true;
						Modal.Click(dialog, "OK");
						return true;
					}))
					{
						Priv.Get<ToolStripMenuItem>(form, "reportOptionsToolStripMenuItem").PerformClick();
					}
					kilometers = string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[6].Value));
				}
				finally
				{
					form.Dispose();
				}
			});

			Assert.Equal(0, emptyRows);
			Assert.Equal(new[] { Path.GetFileName(first), Path.GetFileName(second) }, files);
			Assert.Equal(DistanceUnitTypes.Kilometers, TRMRegistry.DistanceUnits);
			Assert.Equal(2500.006, double.Parse(meters[0], CultureInfo.CurrentCulture), 3);
			Assert.Equal(string.Format(CultureInfo.CurrentCulture, "{0} {1:0.000} {2} {3:0.000}", Path.GetFileName(second), 2.0, Path.GetFileName(first), 2.5), kilometers);

			CTrace a = Trace_Net.General.OpenFile(first, true), b = Trace_Net.General.OpenFile(second, true);
			Assert.Equal(new object[] { "J", "Cable 2", "West", "B", 1u }, new object[] { a.JobSite, a.CableID, a.EndOneSite, a.EndTwoSite, a.FiberNumber });
			Assert.Equal(new object[] { "Job 2", "C", "A", "East", 7u }, new object[] { b.JobSite, b.CableID, b.EndOneSite, b.EndTwoSite, b.FiberNumber });
			Assert.Equal(300, b.DataPoints.Count);
		}
	}
}
